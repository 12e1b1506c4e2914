// Stand-in for the Unity engine (UnityEngine, UnityEngine.SceneManagement): Debug logging through
// Application.logMessageReceived, Application.Quit, Time, Input as the host sets it, KeyCode,
// Resources (host-registered prefabs; text files beside the build), and the SceneManager with its
// end-of-frame and async loads. Written from the callers, not from Unity's code.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public enum LogType
    {
        Error,
        Warning,
        Exception
    }

    public static class Debug
    {
        public static void LogWarning(object message) => Application.Raise(message, "", LogType.Warning);
        public static void LogError(object message) => Application.Raise(message, new System.Diagnostics.StackTrace(1, true).ToString(), LogType.Error);
        public static void LogException(Exception exception) => Application.Raise(exception.GetType().Name + ": " + exception.Message, exception.StackTrace ?? "", LogType.Exception);
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static event LogCallback logMessageReceived;

        internal static void Raise(object message, string stackTrace, LogType type)
        {
            logMessageReceived?.Invoke(message == null ? "Null" : message.ToString(), stackTrace, type);
        }

        // Ends the host's loop (EngineHost.QuitRequested).
        public static void Quit() => World.QuitRequested = true;
    }

    public static class Time
    {
        internal static float s_Time;
        internal static int s_FrameCount;

        public static float deltaTime => 0.02f;
        public static float fixedDeltaTime => 0.02f;
        public static float time => s_Time;
    }

    public enum KeyCode
    {
        None = 0,
        Backspace = 8,
        Tab = 9,
        Return = 13,
        Escape = 27,
        Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Delete = 127,
        UpArrow = 273, DownArrow, RightArrow, LeftArrow,
        F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12
    }

    // Set by the host (EngineHost): buttons held, pressed or released this frame, keys pressed.
    public static class Input
    {
        internal static readonly bool[] s_Held = new bool[3];
        internal static readonly bool[] s_Down = new bool[3];
        internal static readonly bool[] s_Up = new bool[3];
        internal static readonly HashSet<KeyCode> s_KeysDown = new HashSet<KeyCode>();
        internal static Vector3 s_MousePosition;

        public static Vector3 mousePosition => s_MousePosition;
        public static bool GetMouseButton(int button) => s_Held[button];
        public static bool GetMouseButtonDown(int button) => s_Down[button];
        public static bool GetMouseButtonUp(int button) => s_Up[button];
        public static bool GetKeyDown(KeyCode key) => s_KeysDown.Contains(key);

        internal static void SetButton(int button, bool down)
        {
            if (s_Held[button] == down) return;
            s_Held[button] = down;
            (down ? s_Down : s_Up)[button] = true;
        }

        internal static void EndFrame()
        {
            Array.Clear(s_Down);
            Array.Clear(s_Up);
            s_KeysDown.Clear();
        }

        internal static void Reset()
        {
            EndFrame();
            Array.Clear(s_Held);
            s_MousePosition = Vector3.zero;
        }
    }

    public static class Resources
    {
        internal static readonly Dictionary<string, List<Object>> s_Assets = new Dictionary<string, List<Object>>();

        internal static string Key(string path) => (path ?? "").Replace('\\', '/').Trim('/');

        // The assets the host registered under exactly that path, in order.
        public static T[] LoadAll<T>(string path) where T : Object
        {
            List<Object> list;
            return s_Assets.TryGetValue(Key(path), out list) ? list.FindAll(a => a is T).ConvertAll(a => (T)a).ToArray() : new T[0];
        }

        // A TextAsset: the file of that name in the Resources folder beside the build; null if none.
        public static T Load<T>(string path) where T : Object
        {
            foreach (string extension in new[] { ".json", ".txt", ".bytes" })
            {
                string file = Path.Combine(EngineHost.ResourcesFolder, Key(path) + extension);
                if (typeof(T).IsAssignableFrom(typeof(TextAsset)) && File.Exists(file))
                {
                    return (T)(Object)new TextAsset(File.ReadAllText(file)) { name = Path.GetFileName(Key(path)) };
                }
            }
            return null;
        }
    }

    public class AsyncOperation : YieldInstruction
    {
        internal bool m_IsDone;

        internal AsyncOperation() { }

        public bool isDone => m_IsDone;
        public bool allowSceneActivation { get; set; } = true;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        internal Scene(string name) => this.name = name;

        public string name { get; }
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene() => new Scene(World.ActiveScene);

        // Takes effect at the end of the frame.
        public static void LoadScene(string sceneName) => World.RequestLoad(sceneName, null);

        // Loads at the end of the frame in which allowSceneActivation is (or becomes) true.
        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            AsyncOperation operation = new AsyncOperation();
            return World.RequestLoad(sceneName, operation) ? operation : null;
        }
    }
}
