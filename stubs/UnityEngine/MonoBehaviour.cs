// Stand-in for the Unity engine: MonoBehaviour with Unity's messages found by name and coroutines.
// Not Unity's code; written from the game's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// A script component. Awake, OnEnable, Start, Update, OnGUI, OnDisable and OnDestroy are found
    /// by name whatever their access, as Unity does; a Start that returns IEnumerator runs as a
    /// coroutine.
    /// </summary>
    public class MonoBehaviour : Behaviour
    {
        private static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo> messages = new Dictionary<KeyValuePair<Type, string>, MethodInfo>();

        internal bool awoken;
        internal bool onEnabled;
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Engine.Start(this, routine);
        }

        internal void ResetState()
        {
            awoken = false;
            onEnabled = false;
            started = false;
            destroyed = false;
        }

        internal void Activate()
        {
            if (!awoken)
            {
                awoken = true;
                Message("Awake");
            }
            if (enabled && !onEnabled && !destroyed)
            {
                onEnabled = true;
                Message("OnEnable");
            }
        }

        internal void Deactivate()
        {
            Engine.StopAll(this);
            if (onEnabled)
            {
                onEnabled = false;
                Message("OnDisable");
            }
        }

        /// <summary>True when Start, Update and OnGUI are due this frame.</summary>
        internal bool Running
        {
            get { return !destroyed && onEnabled && gameObject.activeInHierarchy; }
        }

        /// <summary>Calls a parameterless Unity message by name, if the script has one.</summary>
        internal void Message(string name)
        {
            var method = Find(GetType(), name);
            if (method == null)
            {
                return;
            }
            object result;
            try
            {
                result = method.Invoke(this, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
                return;
            }
            if (result is IEnumerator)
            {
                StartCoroutine((IEnumerator)result);
            }
        }

        private static MethodInfo Find(Type type, string name)
        {
            var key = new KeyValuePair<Type, string>(type, name);
            MethodInfo method;
            if (!messages.TryGetValue(key, out method))
            {
                for (var t = type; t != null && method == null; t = t.BaseType)
                {
                    method = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                }
                messages[key] = method;
            }
            return method;
        }
    }

    /// <summary>Base of what a coroutine may yield to wait.</summary>
    public class YieldInstruction
    {
    }

    /// <summary>Resumes the coroutine once the stand-in clock has moved on by the given seconds.</summary>
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    /// <summary>A running coroutine; yielding it waits until it has finished.</summary>
    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal Coroutine waitingFor;
        internal float resumeAt;
        internal int steppedFrame = -1;
        internal bool done;
    }
}
