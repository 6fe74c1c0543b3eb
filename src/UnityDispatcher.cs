using System;
using System.Collections.Concurrent;
using UnityEngine;

/// <summary>
/// Runs actions posted from any thread on the main thread, in the order they were posted, in the
/// dispatcher's Update.
/// </summary>
public class UnityDispatcher : MonoBehaviour
{
    private static readonly ConcurrentQueue<Action> m_tasks = new ConcurrentQueue<Action>();

    public static void PostTask(Action task)
    {
        m_tasks.Enqueue(task);
    }

    void Update()
    {
        Action task;
        while (m_tasks.TryDequeue(out task))
        {
            task();
        }
    }
}
