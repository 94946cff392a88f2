// Stand-in for the Unity engine (UnityEngine): Time on the simulated clock that Host.Frame advances, Screen,
// Application and Debug.
using System;

namespace UnityEngine
{
    /// <summary>
    /// The simulated clock: each frame is 1/60 s scaled by timeScale.
    /// </summary>
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float realtimeSinceStartup { get; internal set; }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float timeScale { get; set; } = 1f;
        internal static int frameCount;
    }

    /// <summary>
    /// The screen size in pixels, set by Host.SetScreen.
    /// </summary>
    public static class Screen
    {
        public static int width { get; internal set; } = 480;
        public static int height { get; internal set; } = 320;
    }

    public enum RuntimePlatform { IPhonePlayer = 8, LinuxPlayer = 13 }

    public static class Application
    {
        /// <summary>
        /// A desktop player, so the scripts read the mouse.
        /// </summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
        public static int targetFrameRate { get; set; } = -1;
    }

    public static class Debug
    {
        /// <summary>
        /// Writes the message as a line to standard output.
        /// </summary>
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void Break()
        {
        }

        internal static void LogException(Exception e)
        {
            Console.Error.WriteLine(e);
        }
    }
}
