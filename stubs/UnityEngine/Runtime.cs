// Stand-in for Unity's time, input, preferences, screen, sound, animation and immediate-mode GUI
// (not Unity's code). Input.SetKey and Input.SetMousePosition are host calls: the tests and the
// example press keys and move the mouse with them. There is no sound device or browser here.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime;
        public static float timeScale = 1;
    }

    public enum KeyCode { W, E, Q, T, F, C, Space, Tab, Escape, LeftShift, Mouse0 }

    public static class Input
    {
        static HashSet<KeyCode> held = new HashSet<KeyCode>(), before = new HashSet<KeyCode>();
        public static Vector3 mousePosition { get; private set; }

        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !before.Contains(key);
        public static bool GetKeyUp(KeyCode key) => !held.Contains(key) && before.Contains(key);
        /// <summary>
        /// Only "Cancel" gets an answer, from Escape, and any other name gives false; Unity reads
        /// its input settings and throws for a button name that is not set up.
        /// </summary>
        public static bool GetButtonDown(string buttonName) => buttonName == "Cancel" && GetKeyDown(KeyCode.Escape);

        public static void SetKey(KeyCode key, bool down)
        {
            if (down) held.Add(key);
            else held.Remove(key);
        }

        public static void SetMousePosition(Vector3 position) => mousePosition = position;

        internal static void EndFrame() => before = new HashSet<KeyCode>(held);

        internal static void Reset()
        {
            held.Clear();
            before.Clear();
            mousePosition = new Vector3(Screen.width / 2f, Screen.height / 2f, 0);
        }
    }

    public static class Debug
    {
        public static void Log(object message) => System.Console.WriteLine(message);
        public static void DrawLine(Vector3 start, Vector3 end) { }
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public static bool HasKey(string key) => values.ContainsKey(key);
        public static int GetInt(string key) => values.TryGetValue(key, out var v) && v is int i ? i : 0;
        public static void SetInt(string key, int value) => values[key] = value;
        public static float GetFloat(string key) => values.TryGetValue(key, out var v) && v is float f ? f : 0;
        public static void SetFloat(string key, float value) => values[key] = value;
    }

    public static class Application
    {
        public static void OpenURL(string url) => System.Console.WriteLine(url);
    }

    public static class Cursor
    {
        public static bool visible = true;
    }

    public static class Screen
    {
        public const int width = 1920, height = 1080;
        public static bool lockCursor;
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> parameters = new Dictionary<string, bool>();
        /// <summary>
        /// Stores any name; Unity's Animator ignores a parameter its controller does not define and
        /// logs a warning.
        /// </summary>
        public void SetBool(string name, bool value) => parameters[name] = value;
        public bool GetBool(string name) => parameters.TryGetValue(name, out var v) && v;
    }

    public class Light : Behaviour { }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip) { }
    }

    public static class AudioListener
    {
        public static bool pause;
        public static float volume = 1;
    }

    public static class GUI
    {
        public static Color color;

        public static void Label(Rect position, string text) { }

        /// <summary>True in the frame Mouse0 goes down inside the rect; GUI rects count y from the top.</summary>
        public static bool Button(Rect position, string text)
        {
            var m = Input.mousePosition;
            float y = Screen.height - m.y;
            // Fires in the frame the mouse goes down; Unity's GUI.Button reports a click on
            // release, inside OnGUI events.
            return Input.GetKeyDown(KeyCode.Mouse0) && m.x >= position.x && m.x <= position.x + position.width
                && y >= position.y && y <= position.y + position.height;
        }
    }
}
