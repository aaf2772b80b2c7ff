// Stand-in for the Unity engine's player loop: the host calls Tick for each frame. Not a Unity API;
// it lets a console host play what the engine does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace UnityEngine
{
    /// <summary>
    /// The frame loop the host drives. A frame runs Start, the coroutines, Update, OnGUI, then the
    /// Unity messages native code sent since the last frame.
    /// </summary>
    public static class Engine
    {
        private static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static readonly Queue<string[]> nativeMessages = new Queue<string[]>();

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void SendMessageCallback(
            [MarshalAs(UnmanagedType.LPUTF8Str)] string gameObject,
            [MarshalAs(UnmanagedType.LPUTF8Str)] string method,
            [MarshalAs(UnmanagedType.LPUTF8Str)] string message);

        [DllImport("UnityNative")]
        private static extern void UnityNative_SetSendMessageCallback(SendMessageCallback callback);

        private static readonly SendMessageCallback nativeCallback = Receive;

        /// <summary>Exceptions thrown by scripts, which Unity would log and go on.</summary>
        public static readonly List<Exception> Exceptions = new List<Exception>();

        public static int frameCount { get; private set; }

        static Engine()
        {
            UnityNative_SetSendMessageCallback(nativeCallback);
        }

        /// <summary>UnitySendMessage from native code: delivered on the next frame.</summary>
        private static void Receive(string gameObject, string method, string message)
        {
            lock (nativeMessages)
            {
                nativeMessages.Enqueue(new[] { gameObject, method, message });
            }
        }

        /// <summary>Runs one frame.</summary>
        public static void Tick()
        {
            frameCount++;
            Time.Advance();
            foreach (var b in Behaviours().Where(b => !b.started))
            {
                if (b.Running)
                {
                    b.started = true;
                    b.Message("Start");
                }
            }
            foreach (var co in coroutines.ToArray())
            {
                if (co.done || co.steppedFrame == frameCount)
                {
                    continue;
                }
                if (co.waitingFor != null && !co.waitingFor.done || Time.time < co.resumeAt)
                {
                    continue;
                }
                Step(co);
            }
            coroutines.RemoveAll(co => co.done);
            foreach (var b in Behaviours())
            {
                if (b.Running && b.started)
                {
                    b.Message("Update");
                }
            }
            GUI.BeginFrame();
            foreach (var b in Behaviours())
            {
                if (b.Running && b.started)
                {
                    b.Message("OnGUI");
                }
            }
            GUI.EndFrame();
            string[][] messages;
            lock (nativeMessages)
            {
                messages = nativeMessages.ToArray();
                nativeMessages.Clear();
            }
            foreach (var m in messages)
            {
                var target = GameObject.Find(m[0]);
                if (target == null)
                {
                    Debug.LogError("UnitySendMessage: no GameObject named " + m[0]);
                    continue;
                }
                target.SendMessage(m[1], m[2]);
            }
        }

        /// <summary>Runs the given number of frames.</summary>
        public static void Run(int frames)
        {
            for (int i = 0; i < frames; i++)
            {
                Tick();
            }
        }

        /// <summary>Runs frames until the condition holds; false when it still fails after max frames.</summary>
        public static bool RunUntil(Func<bool> condition, int maxFrames = 600)
        {
            for (int i = 0; i < maxFrames; i++)
            {
                if (condition())
                {
                    return true;
                }
                Tick();
            }
            return condition();
        }

        /// <summary>Destroys every object and forgets coroutines, logs, input and time: a new run.</summary>
        public static void Reset()
        {
            foreach (var go in GameObject.live.ToArray())
            {
                if (go.transform.parent == null)
                {
                    Object.Destroy(go);
                }
            }
            coroutines.Clear();
            lock (nativeMessages)
            {
                nativeMessages.Clear();
            }
            Exceptions.Clear();
            Debug.Logs.Clear();
            GUI.Reset();
            Time.Reset();
            LightmapSettings.Reset();
            frameCount = 0;
        }

        private static IEnumerable<MonoBehaviour> Behaviours()
        {
            return GameObject.live.ToArray().SelectMany(go => go.Components.OfType<MonoBehaviour>());
        }

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
        {
            var co = new Coroutine { owner = owner };
            co.stack.Push(routine);
            coroutines.Add(co);
            Step(co);
            return co;
        }

        internal static void StopAll(MonoBehaviour owner)
        {
            foreach (var co in coroutines.Where(co => co.owner == (object)owner))
            {
                co.done = true;
            }
        }

        /// <summary>
        /// Runs the coroutine to its next wait. A yielded IEnumerator runs nested at once and the
        /// outer one goes on when it ends; a yielded Coroutine or WaitForSeconds waits; anything
        /// else waits one frame.
        /// </summary>
        private static void Step(Coroutine co)
        {
            co.steppedFrame = frameCount;
            co.waitingFor = null;
            while (co.stack.Count > 0 && !co.done)
            {
                var top = co.stack.Peek();
                bool moved;
                try
                {
                    moved = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    break;
                }
                if (!moved)
                {
                    co.stack.Pop();
                    continue;
                }
                var current = top.Current;
                if (current is IEnumerator)
                {
                    co.stack.Push((IEnumerator)current);
                    continue;
                }
                var wait = current as Coroutine;
                if (wait != null)
                {
                    if (wait.done)
                    {
                        continue;
                    }
                    co.waitingFor = wait;
                    return;
                }
                var seconds = current as WaitForSeconds;
                if (seconds != null)
                {
                    co.resumeAt = Time.time + seconds.seconds;
                }
                return;
            }
            co.done = true;
        }
    }
}
