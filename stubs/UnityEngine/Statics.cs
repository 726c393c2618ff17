// Stand-in for the Unity engine (UnityEngine), headless: Time, Screen, Debug, Input and Application on the engine's fixed clock.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        internal static double now, real;
        internal static float delta;
        internal static int frame;
        public static float time { get { return (float)now; } }
        public static float deltaTime { get { return delta; } }
        public static float unscaledDeltaTime { get { return frame > 0 ? Engine.FrameSeconds : 0f; } }
        public static float realtimeSinceStartup { get { return (float)real; } }
        public static float timeScale { get { return 1f; } } // nothing here changes it
        public static int frameCount { get { return frame; } }
    }

    public static class Screen
    {
        /// <summary>
        /// Width and height are fixed at 960 by 540 here, unlike Unity, which reports the real
        /// screen or window size.
        /// </summary>
        public static int width { get { return 960; } }
        public static int height { get { return 540; } }
    }

    public static class Debug
    {
        public static void Log(object message) { Engine.Log.Add(message + ""); }
        public static void LogError(object message) { Engine.Log.Add("Error: " + message); }
        public static void LogException(System.Exception exception) { Engine.Log.Add("Exception: " + exception); }
    }

    public enum TouchPhase { Began, Ended = 3, Canceled }
    public enum KeyCode { Escape = 27 }
    public enum FontStyle { Italic = 2 }

    public struct Touch
    {
        public Touch(Vector2 position, TouchPhase phase) { this.position = position; this.phase = phase; }
        public Vector2 position { get; }
        public TouchPhase phase { get; }
    }

    public static class Input
    {
        static Vector3 mouse;
        static bool mouseHeld, mouseDown, mouseUp;
        static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        internal static readonly Queue<KeyCode> pendingKeys = new Queue<KeyCode>();
        internal static readonly Queue<(Vector3, bool)> pendingMouse = new Queue<(Vector3, bool)>();

        internal static void Clear()
        {
            mouse = Vector3.zero;
            mouseHeld = mouseDown = mouseUp = false;
            keysDown.Clear();
            touchList = new Touch[0];
            pendingKeys.Clear(); pendingMouse.Clear(); pendingTouches.Clear();
        }

        internal static void NextFrame()
        {
            keysDown.Clear();
            while (pendingKeys.Count > 0) keysDown.Add(pendingKeys.Dequeue());
            if (pendingTouches.Count > 0) touchList = pendingTouches.Dequeue();
            mouseDown = mouseUp = false;
            if (pendingMouse.Count > 0)
            {
                (Vector3 p, bool down) = pendingMouse.Dequeue();
                mouse = p;
                mouseDown = down && !mouseHeld;
                mouseUp = !down && mouseHeld;
                mouseHeld = down;
            }
        }

        static Touch[] touchList = new Touch[0];
        internal static readonly Queue<Touch[]> pendingTouches = new Queue<Touch[]>();
        public static int touchCount { get { return touchList.Length; } }
        public static Touch GetTouch(int index) { return touchList[index]; }
        public static Vector3 mousePosition { get { return mouse; } }
        /// <summary>
        /// Only button 0 ever reads as pressed in this stub, unlike Unity, where buttons 1 and 2
        /// report the right and middle mouse buttons.
        /// </summary>
        public static bool GetMouseButton(int button) { return button == 0 && mouseHeld; }
        public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }
        public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
    }

    public static class Application
    {
        internal static string pendingLevel;
        public static string loadedLevelName { get; internal set; } = "";
        public static void LoadLevel(string name) { pendingLevel = name; }
        public static void Quit() { Engine.QuitRequested = true; }
        /// <summary>
        /// The URL is only recorded in this stub, whereas Unity hands it to the system to open.
        /// </summary>
        public static void OpenURL(string url) { Engine.OpenedUrls.Add(url); }
    }
}
