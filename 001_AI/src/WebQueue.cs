using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The requests to the game server, sent one at a time in the order made by the worker
/// (RunWorker); nothing is sent while no worker runs.
/// </summary>
public static class WebQueue
{
    private static readonly Queue<KeyValuePair<string, Action<WWW>>> queue = new Queue<KeyValuePair<string, Action<WWW>>>();

    /// <summary>Queues a GET of url; answered gets the WWW once the worker has sent it.</summary>
    public static void Add(string url, Action<WWW> answered)
    {
        queue.Enqueue(new KeyValuePair<string, Action<WWW>>(url, answered));
    }

    /// <summary>The worker: a coroutine that sends the queued requests, for as long as it runs.</summary>
    public static IEnumerator RunWorker()
    {
        while (true)
        {
            while (queue.Count > 0)
            {
                var request = queue.Dequeue();
                var www = new WWW(request.Key);
                while (!www.isDone)
                {
                    yield return null;
                }
                request.Value(www);
            }
            yield return null;
        }
    }
}
