// Stand-in for UnityMainThreadDispatcher (not the real package): the one dispatcher object; enqueued work starts
// as a coroutine on its next frame.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UnityMainThreadDispatcher : MonoBehaviour
{
    static UnityMainThreadDispatcher _instance;
    readonly Queue<IEnumerator> _queue = new Queue<IEnumerator>();

    public static UnityMainThreadDispatcher Instance()
    {
        if (_instance == null)
        {
            GameObject go = new GameObject("UnityMainThreadDispatcher");
            DontDestroyOnLoad(go);
            _instance = go.AddComponent<UnityMainThreadDispatcher>();
        }
        return _instance;
    }

    public void Enqueue(IEnumerator action)
    {
        _queue.Enqueue(action);
    }

    void Update()
    {
        while (_queue.Count > 0)
            StartCoroutine(_queue.Dequeue());
    }
}
