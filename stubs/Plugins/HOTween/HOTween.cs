// Stand-in for HOTween (Holoville.HOTween, not the real library): From tweens a Vector3 property or field of the
// target from a start value back to its current value, one step a frame (Time.deltaTime) on a driver object.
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
            MemberInfo member = (MemberInfo)target.GetType().GetProperty(propName) ?? target.GetType().GetField(propName);
            HOTweenDriver.Tween tween = new HOTweenDriver.Tween { target = target, member = member, duration = duration };
            tween.to = (Vector3)tween.Get();
            tween.from = isRelative ? tween.to + (Vector3)fromVal : (Vector3)fromVal;
            tween.Set(tween.from);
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
            public MemberInfo member;
            public float duration, elapsed;
            public Vector3 from, to;

            public object Get()
            {
                PropertyInfo p = member as PropertyInfo;
                return p != null ? p.GetValue(target) : ((FieldInfo)member).GetValue(target);
            }

            public void Set(Vector3 v)
            {
                PropertyInfo p = member as PropertyInfo;
                if (p != null) p.SetValue(target, v); else ((FieldInfo)member).SetValue(target, v);
            }
        }

        public readonly List<Tween> _tweens = new List<Tween>();

        void Update()
        {
            foreach (Tween t in _tweens.ToArray())
            {
                if (t.target is Object && (Object)t.target == null)
                {
                    _tweens.Remove(t);
                    continue;
                }
                t.elapsed += Time.deltaTime;
                float k = t.duration > 0 ? System.Math.Min(1f, t.elapsed / t.duration) : 1f;
                t.Set(t.from + (t.to - t.from) * k);
                if (k >= 1f)
                    _tweens.Remove(t);
            }
        }
    }
}
