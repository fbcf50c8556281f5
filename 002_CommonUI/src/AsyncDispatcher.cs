using System;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;

/// <summary>
/// Hands work from other threads (the Ice connection's) to the main thread, where it runs in the
/// order it came, once a frame.
/// </summary>
public class AsyncDispatcher : MonoBehaviour
{
    static AsyncDispatcher instance;
    static int mainThreadId = -1;
    static readonly Queue<Action> actions = new Queue<Action>();

    /// <summary>
    /// Called on the main thread at start; that thread becomes the one the work is handed to.
    /// </summary>
    public static void CreateInstance()
    {
        mainThreadId = Thread.CurrentThread.ManagedThreadId;
        if (instance == null)
        {
            GameObject go = new GameObject("AsyncDispatcher");
            DontDestroyOnLoad(go);
            instance = go.AddComponent<AsyncDispatcher>();
        }
    }

    public static bool InMainThread()
    {
        return Thread.CurrentThread.ManagedThreadId == mainThreadId;
    }

    public static void Dispatcher(Action action)
    {
        lock (actions)
        {
            actions.Enqueue(action);
        }
    }

    /// <summary>
    /// Runs the action on the main thread and returns once it has run there; stream handles that
    /// are valid only during a native callback stay valid that long.
    /// </summary>
    public static void DispatcherAndWait(Action action)
    {
        if (InMainThread())
        {
            action();
            return;
        }
        using (ManualResetEventSlim done = new ManualResetEventSlim())
        {
            Dispatcher(() =>
            {
                try
                {
                    action();
                }
                finally
                {
                    done.Set();
                }
            });
            done.Wait();
        }
    }

    void Update()
    {
        while (true)
        {
            Action action;
            lock (actions)
            {
                if (actions.Count == 0)
                {
                    break;
                }
                action = actions.Dequeue();
            }
            // One failing action must not hold back the others.
            try
            {
                action();
            }
            catch (Exception e)
            {
                Debug.LogError("AsyncDispatcher: " + e);
            }
        }
    }
}
