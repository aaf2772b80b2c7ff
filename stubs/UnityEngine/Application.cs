// Stand-in for the Unity engine's runtime services: Application, Screen, Time, Debug and Handheld,
// only what the game's scripts call. Not Unity's code.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor,
        WindowsEditor,
        IPhonePlayer,
        Android,
        LinuxPlayer,
    }

    public static class Application
    {
        /// <summary>The platform the game believes it runs on; the host may set it (Android by default).</summary>
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;

        public static bool runInBackground { get; set; }

        public static string temporaryCachePath
        {
            get { return Path.GetTempPath(); }
        }

        /// <summary>Replaces every object not kept with DontDestroyOnLoad by the named scene.</summary>
        public static void LoadLevel(string name)
        {
            foreach (var go in GameObject.live.ToArray())
            {
                if (go.transform.parent == null && !go.keepOnLoad)
                {
                    Object.Destroy(go);
                }
            }
            SceneLoader.Load(name);
        }

        /// <summary>Adds the named scene's objects to those already there.</summary>
        public static void LoadLevelAdditive(string name)
        {
            SceneLoader.Load(name);
        }
    }

    public struct Resolution
    {
        public int width;
        public int height;
    }

    /// <summary>A phone's screen in portrait, 640 by 1136.</summary>
    public static class Screen
    {
        public static int width
        {
            get { return 640; }
        }

        public static int height
        {
            get { return 1136; }
        }

        public static Resolution currentResolution
        {
            get { return new Resolution { width = width, height = height }; }
        }
    }

    /// <summary>The stand-in clock: each frame lasts a thirtieth of a second, scaled by timeScale.</summary>
    public static class Time
    {
        private const float frame = 1f / 30f;

        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float timeScale { get; set; } = 1f;

        internal static void Advance()
        {
            deltaTime = frame * timeScale;
            time += deltaTime;
        }

        internal static void Reset()
        {
            time = 0f;
            deltaTime = 0f;
            timeScale = 1f;
        }
    }

    /// <summary>Writes to standard output and keeps each line for the host to read.</summary>
    public static class Debug
    {
        public static readonly List<string> Logs = new List<string>();

        public static void Log(object message)
        {
            Write(message == null ? "Null" : message.ToString());
        }

        public static void LogWarning(object message)
        {
            Write("Warning: " + message);
        }

        public static void LogError(object message)
        {
            Write("Error: " + message);
        }

        public static void LogException(Exception exception)
        {
            Engine.Exceptions.Add(exception);
            Write("Exception: " + exception);
        }

        private static void Write(string line)
        {
            Logs.Add(line);
            Console.WriteLine(line);
        }
    }

    public enum FullScreenMovieControlMode
    {
        Full,
        Minimal,
        CancelOnInput,
        Hidden,
    }

    public enum FullScreenMovieScalingMode
    {
        None,
        AspectFit,
        AspectFill,
        Fill,
    }

    /// <summary>The device: a movie is not played, only logged.</summary>
    public static class Handheld
    {
        public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode, FullScreenMovieScalingMode scalingMode)
        {
            Debug.Log("Handheld: movie " + path + " (" + controlMode + ", " + scalingMode + ")");
            return true;
        }
    }
}
