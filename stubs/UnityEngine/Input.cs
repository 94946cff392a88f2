// Stand-in for the Unity engine (UnityEngine): Input (mouse, one touch that follows the mouse, keys), set by
// Host.SetMouse and Host.PressKey.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode { Escape = 27 }

    public struct Touch
    {
        public Vector2 position;
    }

    /// <summary>
    /// Button 0 is the mouse or the one finger. Down and up edges last for the frame after the change.
    /// </summary>
    public static class Input
    {
        internal static bool held, down, up;
        internal static HashSet<KeyCode> keys = new HashSet<KeyCode>();

        public static Vector3 mousePosition { get; internal set; }

        public static bool GetMouseButton(int button) { return button == 0 && held; }
        public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && up; }

        /// <summary>
        /// 1 while the button is held and on the frame it is released.
        /// </summary>
        public static int touchCount { get { return held || up ? 1 : 0; } }

        public static Touch GetTouch(int index)
        {
            return new Touch { position = mousePosition };
        }

        public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }

        internal static void EndFrame()
        {
            down = up = false;
            keys.Clear();
        }
    }
}
