// Stand-in for the Unity engine: Input and Screen. The host feeds the mouse and keys, and
// sets the screen size; a press made between frames counts as "down" during the next frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        private static Vector3 sMousePosition;
        private static bool sMouseHeld;
        private static int sMouseDownFrame = -1;
        private static Touch[] sTouches = new Touch[0];
        private static readonly Dictionary<KeyCode, int> sKeyDownFrames = new Dictionary<KeyCode, int>();

        // Called by the host: moves the mouse and sets the left button's state.
        public static void SetMouse(Vector2 position, bool buttonHeld)
        {
            sMousePosition = new Vector3(position.x, position.y, 0);
            if (buttonHeld && !sMouseHeld)
            {
                sMouseDownFrame = Time.frameCount + 1;
            }
            sMouseHeld = buttonHeld;
        }

        // Called by the host: the key goes down during the next frame and up during the one after.
        public static void PressKey(KeyCode key)
        {
            sKeyDownFrames[key] = Time.frameCount + 1;
        }

        public static Vector3 mousePosition { get { return sMousePosition; } }

        public static int touchCount { get { return sTouches.Length; } }

        public static Touch GetTouch(int index)
        {
            return sTouches[index];
        }

        public static bool GetMouseButton(int button)
        {
            return button == 0 && sMouseHeld;
        }

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && sMouseDownFrame == Time.frameCount;
        }

        public static bool GetKeyDown(KeyCode key)
        {
            int f;
            return sKeyDownFrames.TryGetValue(key, out f) && f == Time.frameCount;
        }

        public static bool GetKeyUp(KeyCode key)
        {
            int f;
            return sKeyDownFrames.TryGetValue(key, out f) && f + 1 == Time.frameCount;
        }
    }

    public struct Touch
    {
        public int fingerId { get; set; }

        public Vector2 position { get; set; }

        public TouchPhase phase { get; set; }
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }

    public enum KeyCode
    {
        None = 0,
        Escape = 27,
        F1 = 282
    }

    public static class Screen
    {
        // Set by the host.
        public static int width { get; set; } = 1280;

        public static int height { get; set; } = 720;

        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
    }

    public sealed class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }
}
