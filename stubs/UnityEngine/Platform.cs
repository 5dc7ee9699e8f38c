// Stand-in for the Unity engine: Debug (to the console), Application (the frame call RunFrame, Quit,
// and the folders that the start sets), Screen, SystemInfo, QualitySettings, PlayerPrefs (kept in
// a file), Input (keys, mouse and touches that the start or a test feeds with the Set*/Press*
// calls below) and the immediate-mode GUI, which draws nothing: its buttons are never pressed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public enum LogType { Error, Assert, Warning, Log, Exception }

    public static class Debug
    {
        public static void Log(object message) { Write(LogType.Log, message, Console.Out); }
        /// <summary>
        /// The context argument is ignored here; in Unity it links the console entry to that
        /// object.
        /// </summary>
        public static void Log(object message, Object context) { Log(message); }
        public static void LogWarning(object message) { Write(LogType.Warning, message, Console.Out); }
        public static void LogWarning(object message, Object context) { LogWarning(message); }
        public static void LogError(object message) { Write(LogType.Error, message, Console.Error); }
        public static void LogError(object message, Object context) { LogError(message); }
        public static void LogException(Exception exception) { Write(LogType.Exception, exception, Console.Error); }
        public static void LogException(Exception exception, Object context) { LogException(exception); }

        static void Write(LogType type, object message, TextWriter to)
        {
            string text = message?.ToString() ?? "Null";
            to.WriteLine(type == LogType.Log ? text : type + ": " + text);
            Application.Raise(text, type, message as Exception);
        }
    }

    public enum RuntimePlatform { WindowsPlayer = 2, Android = 11, LinuxPlayer = 13 }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public static event LogCallback logMessageReceived;

        // The folders on this machine; the start program sets them before the first frame.
        public static string dataPath { get; set; } = Path.Combine(AppContext.BaseDirectory, "Data");
        public static string persistentDataPath { get; set; } = Path.Combine(AppContext.BaseDirectory, "PersistentData");
        public static string streamingAssetsPath { get; set; } = Path.Combine(AppContext.BaseDirectory, "Data", "StreamingAssets");

        /// <summary>
        /// Settable here and Android unless set; in Unity it is read-only and reports the platform
        /// the player runs on.
        /// </summary>
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;
        public static int targetFrameRate { get; set; } = -1;
        public static bool runInBackground { get; set; }
        static bool s_quitting;

        /// <summary>Runs one frame of the player loop, as long as the time since the last frame.</summary>
        public static void RunFrame() { PlayerLoop.RunFrame(-1f); Input.EndFrame(); }
        /// <summary>Runs one frame of the player loop, deltaTime seconds long.</summary>
        public static void RunFrame(float deltaTime) { PlayerLoop.RunFrame(Math.Max(0f, deltaTime)); Input.EndFrame(); }

        /// <summary>
        /// Here Quit only sends OnApplicationQuit and saves the prefs, and the process keeps
        /// running; in Unity it ends the application.
        /// </summary>
        public static void Quit()
        {
            if (s_quitting) return;
            s_quitting = true;
            PlayerLoop.Quit();
            PlayerPrefs.Save();
        }
        /// <summary>
        /// The exit code is ignored here, while Unity passes it to the process on platforms that
        /// support it.
        /// </summary>
        public static void Quit(int exitCode) { Quit(); }
        /// <summary>
        /// Only logs the address; Unity opens it in the browser or the matching app.
        /// </summary>
        public static void OpenURL(string url) { Debug.Log("OpenURL: " + url); }

        internal static void Raise(string condition, LogType type, Exception exception)
        {
            if (logMessageReceived == null) return;
            string stackTrace = exception != null ? exception.StackTrace ?? "" : Environment.StackTrace;
            logMessageReceived?.Invoke(condition, stackTrace, type);
        }
    }

    public struct Resolution
    {
        public int width, height;
    }
    public static class SleepTimeout { public const int NeverSleep = -1; public const int SystemSetting = -2; }

    public static class Screen
    {
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
        /// <summary>
        /// Always equals the Screen size here; in Unity it is the display's own resolution.
        /// </summary>
        public static Resolution currentResolution { get { return new Resolution { width = width, height = height }; } }
    }

    public static class SystemInfo
    {
        /// <summary>
        /// The memory the .NET garbage collector reports as available, in megabytes, rather than
        /// the system RAM that Unity reports.
        /// </summary>
        public static int systemMemorySize { get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes >> 20); } }
        /// <summary>
        /// Always -1 here; Unity gives -1 only where the battery level is not available.
        /// </summary>
        public static float batteryLevel { get { return -1f; } }
    }

    public enum ShadowQuality { Disable, HardOnly, All }
    public enum ShadowResolution { Medium = 1 }
    public enum ShadowProjection { CloseFit }
    public enum AnisotropicFiltering { Disable }
    public enum BlendWeights { TwoBones = 2 }

    public static class QualitySettings
    {
        public static int vSyncCount { get; set; }
        public static int antiAliasing { get; set; }
        public static int maximumLODLevel { get; set; }
        public static float shadowDistance { get; set; } = 150f;
        public static int shadowCascades { get; set; } = 4;
        public static ShadowQuality shadows { get; set; } = ShadowQuality.All;
        public static ShadowResolution shadowResolution { get; set; } = ShadowResolution.Medium;
        public static ShadowProjection shadowProjection { get; set; }
        public static AnisotropicFiltering anisotropicFiltering { get; set; }
        public static BlendWeights blendWeights { get; set; } = BlendWeights.TwoBones;
    }

    // Kept in <persistentDataPath>/PlayerPrefs.json, one JSON object of the keys and their values.
    public static class PlayerPrefs
    {
        static Dictionary<string, object> s_prefs;
        static string s_file;

        static Dictionary<string, object> Prefs
        {
            get
            {
                string file = Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");
                if (s_prefs != null && s_file == file) return s_prefs;
                s_file = file;
                s_prefs = new Dictionary<string, object>();
                if (File.Exists(file))
                    foreach (JsonProperty p in JsonDocument.Parse(File.ReadAllText(file)).RootElement.EnumerateObject())
                        s_prefs[p.Name] = p.Value.ValueKind == JsonValueKind.String ? p.Value.GetString()
                            : p.Value.TryGetInt32(out int i) ? i : (object)p.Value.GetSingle();
                return s_prefs;
            }
        }

        /// <summary>
        /// Every setter and delete writes the file at once here, while Unity keeps changes in
        /// memory until Save or quit.
        /// </summary>
        public static void SetInt(string key, int value) { Prefs[key] = value; Save(); }
        public static void SetFloat(string key, float value) { Prefs[key] = value; Save(); }
        public static void SetString(string key, string value) { Prefs[key] = value ?? ""; Save(); }
        public static int GetInt(string key, int defaultValue = 0) { return Prefs.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
        public static float GetFloat(string key, float defaultValue = 0f) { return Prefs.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
        public static string GetString(string key, string defaultValue = "") { return Prefs.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
        public static bool HasKey(string key) { return Prefs.ContainsKey(key); }
        public static void DeleteKey(string key) { Prefs.Remove(key); Save(); }
        public static void DeleteAll() { Prefs.Clear(); Save(); }
        public static void Save()
        {
            if (s_prefs == null) return;
            Directory.CreateDirectory(Path.GetDirectoryName(s_file));
            File.WriteAllText(s_file, JsonSerializer.Serialize(s_prefs));
        }
    }

    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Delete = 127, UpArrow = 273, DownArrow, RightArrow, LeftArrow, F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
        RightShift = 303, LeftShift, RightControl, LeftControl, RightAlt, LeftAlt,
        Mouse0 = 323, Mouse1, Mouse2
    }
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
    public struct Touch
    {
        public Vector2 position { get; set; }
    }

    // Fed by the start program or a test: PressKey/ReleaseKey, SetMouseButton, mousePosition, SetTouches,
    // SetAxis (an axis keeps its value until it is set again).
    // A key pressed before a frame is "down" during that frame; RunFrame clears the down/up states.
    public static class Input
    {
        static readonly HashSet<KeyCode> s_held = new HashSet<KeyCode>(), s_down = new HashSet<KeyCode>(), s_up = new HashSet<KeyCode>();
        static Touch[] s_touches = new Touch[0];
        static readonly Dictionary<string, float> s_axes = new Dictionary<string, float>();

        public static Vector3 mousePosition { get; set; }
        public static int touchCount { get { return s_touches.Length; } }
        public static Touch[] touches { get { return (Touch[])s_touches.Clone(); } }

        public static void PressKey(KeyCode key) { if (s_held.Add(key)) s_down.Add(key); }
        public static void ReleaseKey(KeyCode key) { if (s_held.Remove(key)) s_up.Add(key); }
        public static void SetMouseButton(int button, bool pressed) { if (pressed) PressKey(KeyCode.Mouse0 + button); else ReleaseKey(KeyCode.Mouse0 + button); }
        public static void SetTouches(params Touch[] touches) { s_touches = touches ?? new Touch[0]; }
        internal static void EndFrame() { s_down.Clear(); s_up.Clear(); }

        public static bool GetKey(KeyCode key) { return s_held.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return s_down.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return s_up.Contains(key); }
        public static bool GetMouseButton(int button) { return GetKey(KeyCode.Mouse0 + button); }
        public static bool GetMouseButtonDown(int button) { return GetKeyDown(KeyCode.Mouse0 + button); }
        public static bool GetMouseButtonUp(int button) { return GetKeyUp(KeyCode.Mouse0 + button); }
        public static Touch GetTouch(int index) { return s_touches[index]; }
        public static void SetAxis(string axisName, float value) { s_axes[axisName] = value; }
        /// <summary>
        /// An axis that was never set gives 0 here; Unity throws an ArgumentException for an axis
        /// name that is not set up.
        /// </summary>
        public static float GetAxis(string axisName) { return s_axes.TryGetValue(axisName, out float v) ? v : 0f; }
    }

    // The immediate-mode GUI draws nothing; a button is never pressed and a field keeps its text.
    public sealed class GUILayoutOption { }
    public class GUIStyle
    {
        public GUIStyle() { }
        public int fontSize { get; set; }
        public GUIStyleState normal { get; set; } = new GUIStyleState();
    }
    public class GUIStyleState { public Color textColor { get; set; } }
    public static class GUI
    {
        public static bool enabled { get; set; } = true;
        public static bool Button(Rect position, string text) { return false; }
        public static void Label(Rect position, string text) { }
        public static void Label(Rect position, string text, GUIStyle style) { }
    }
    public static class GUILayout
    {
        public static GUILayoutOption Width(float width) { return new GUILayoutOption(); }
        public static GUILayoutOption Height(float height) { return new GUILayoutOption(); }
        public static bool Button(string text, params GUILayoutOption[] options) { return false; }
        public static void Label(string text, params GUILayoutOption[] options) { }
        public static string TextField(string text, params GUILayoutOption[] options) { return text; }
        public static string TextArea(string text, params GUILayoutOption[] options) { return text; }
        public static float HorizontalSlider(float value, float leftValue, float rightValue, params GUILayoutOption[] options) { return value; }
        public static void Space(float pixels) { }
        public static void BeginHorizontal(params GUILayoutOption[] options) { }
        public static void EndHorizontal() { }
        public static void BeginVertical(params GUILayoutOption[] options) { }
        public static void EndVertical() { }
        public static void BeginArea(Rect screenRect) { }
        public static void EndArea() { }
        public static Vector2 BeginScrollView(Vector2 scrollPosition, bool alwaysShowHorizontal, bool alwaysShowVertical, params GUILayoutOption[] options) { return scrollPosition; }
        public static void EndScrollView() { }
    }
}
