// Stand-in for the Unity engine (UnityEngine), headless: Time, Screen, Debug, Input and Application on the engine's fixed clock.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        internal static double now, real;
        internal static float scale = 1f, delta;
        internal static int frame;
        public static float time { get { return (float)now; } }
        public static float deltaTime { get { return delta; } }
        public static float unscaledDeltaTime { get { return frame > 0 ? Engine.FrameSeconds : 0f; } }
        public static float realtimeSinceStartup { get { return (float)real; } }
        public static float timeScale { get { return scale; } set { scale = value < 0f ? 0f : value; } }
        public static int frameCount { get { return frame; } }
    }

    public static class Screen
    {
        public static int width { get { return 960; } }
        public static int height { get { return 540; } }
    }

    public static class Debug
    {
        public static void Log(object message) { Engine.Log.Add(message + ""); }
        public static void LogWarning(object message) { Engine.Log.Add("Warning: " + message); }
        public static void LogError(object message) { Engine.Log.Add("Error: " + message); }
        public static void LogException(System.Exception exception) { Engine.Log.Add("Exception: " + exception); }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
    public enum KeyCode { None = 0, Return = 13, Escape = 27, Space = 32, Home = 278, Menu = 319 }
    public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }

    public struct Touch
    {
        public Touch(Vector2 position, TouchPhase phase) : this(position, phase, 0) { }
        public Touch(Vector2 position, TouchPhase phase, int fingerId) { this.position = position; this.phase = phase; this.fingerId = fingerId; }
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
        public int fingerId { get; set; }
    }

    public static class Input
    {
        static Touch[] touchList = new Touch[0];
        static Vector3 mouse;
        static bool mouseHeld, mouseDown, mouseUp;
        static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>(), keysUp = new HashSet<KeyCode>();
        internal static readonly Queue<KeyCode> pendingKeys = new Queue<KeyCode>();
        internal static readonly Queue<(Vector3, bool)> pendingMouse = new Queue<(Vector3, bool)>();
        internal static readonly Queue<Touch[]> pendingTouches = new Queue<Touch[]>();

        internal static void Clear()
        {
            touchList = new Touch[0];
            mouse = Vector3.zero;
            mouseHeld = mouseDown = mouseUp = false;
            keysDown.Clear(); keysUp.Clear();
            pendingKeys.Clear(); pendingMouse.Clear(); pendingTouches.Clear();
        }

        internal static void NextFrame()
        {
            keysUp.Clear();
            keysUp.UnionWith(keysDown);
            keysDown.Clear();
            while (pendingKeys.Count > 0) keysDown.Add(pendingKeys.Dequeue());
            keysUp.ExceptWith(keysDown);
            mouseDown = mouseUp = false;
            if (pendingMouse.Count > 0)
            {
                (Vector3 p, bool down) = pendingMouse.Dequeue();
                mouse = p;
                mouseDown = down && !mouseHeld;
                mouseUp = !down && mouseHeld;
                mouseHeld = down;
            }
            if (pendingTouches.Count > 0) touchList = pendingTouches.Dequeue();
        }

        public static int touchCount { get { return touchList.Length; } }
        public static Touch GetTouch(int index) { return touchList[index]; }
        public static Touch[] touches { get { return (Touch[])touchList.Clone(); } }
        public static Vector3 mousePosition { get { return mouse; } }
        public static bool GetMouseButton(int button) { return button == 0 && mouseHeld; }
        public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }
        public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
        public static bool GetKey(KeyCode key) { return keysDown.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return keysUp.Contains(key); }
    }

    public static class Application
    {
        internal static string pendingLevel;
        public static string loadedLevelName { get; internal set; } = "";
        public static bool isPlaying { get { return true; } }
        public static void LoadLevel(string name) { pendingLevel = name; }
        public static void Quit() { Engine.QuitRequested = true; }
        public static void OpenURL(string url) { Engine.OpenedUrls.Add(url); }
    }
}
