// Stand-in for HOTween (Holoville.HOTween, not the real library): From tweens a Vector3 property of the target
// from the given start value back to its current value, one step a frame (Time.deltaTime) on a driver object.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace Holoville.HOTween
{
    public static class HOTween
    {
        static HOTweenDriver _driver;

        public static void From(object target, float duration, string propName, object fromVal, bool isRelative)
        {
            PropertyInfo property = target.GetType().GetProperty(propName);
            HOTweenDriver.Tween tween = new HOTweenDriver.Tween { target = target, property = property, duration = duration,
                from = (Vector3)fromVal, to = (Vector3)property.GetValue(target) };
            property.SetValue(target, fromVal);
            if (_driver == null)
            {
                GameObject go = new GameObject("HOTween");
                Object.DontDestroyOnLoad(go);
                _driver = go.AddComponent<HOTweenDriver>();
            }
            _driver._tweens.Add(tween);
        }
    }

    class HOTweenDriver : MonoBehaviour
    {
        public class Tween
        {
            public object target;
            public PropertyInfo property;
            public float duration, elapsed;
            public Vector3 from, to;
        }

        public readonly List<Tween> _tweens = new List<Tween>();

        void Update()
        {
            foreach (Tween t in _tweens)
            {
                t.elapsed += Time.deltaTime;
                t.property.SetValue(t.target, t.from + (t.to - t.from) * System.Math.Min(1f, t.elapsed / t.duration));
            }
            _tweens.RemoveAll(t => t.elapsed >= t.duration);
        }
    }
}
