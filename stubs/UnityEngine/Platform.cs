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
        public static bool isDebugBuild { get { return true; } }
        public static void Log(object message) { Write(LogType.Log, message, Console.Out); }
        public static void Log(object message, Object context) { Log(message); }
        public static void LogFormat(string format, params object[] args) { Log(string.Format(format, args)); }
        public static void LogWarning(object message) { Write(LogType.Warning, message, Console.Out); }
        public static void LogWarning(object message, Object context) { LogWarning(message); }
        public static void LogWarningFormat(string format, params object[] args) { LogWarning(string.Format(format, args)); }
        public static void LogError(object message) { Write(LogType.Error, message, Console.Error); }
        public static void LogError(object message, Object context) { LogError(message); }
        public static void LogErrorFormat(string format, params object[] args) { LogError(string.Format(format, args)); }
        public static void LogException(Exception exception) { Write(LogType.Exception, exception, Console.Error); }
        public static void LogException(Exception exception, Object context) { LogException(exception); }
        public static void Assert(bool condition) { if (!condition) Write(LogType.Assert, "Assertion failed", Console.Error); }
        public static void Assert(bool condition, object message) { if (!condition) Write(LogType.Assert, message, Console.Error); }
        public static void DrawLine(Vector3 start, Vector3 end) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration = 0f) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration = 0f) { }
        public static void Break() { }

        static void Write(LogType type, object message, TextWriter to)
        {
            string text = message?.ToString() ?? "Null";
            to.WriteLine(type == LogType.Log ? text : type + ": " + text);
            Application.Raise(text, type, message as Exception);
        }
    }

    public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, LinuxEditor = 16 }
    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }
    public enum SystemLanguage { Chinese = 6, English = 10, ChineseSimplified = 40, ChineseTraditional = 41, Unknown = 42 }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public static event LogCallback logMessageReceived;
        public static event LogCallback logMessageReceivedThreaded;
        public static event Action quitting;

        // The folders on this machine; the start program sets them before the first frame.
        public static string dataPath { get; set; } = Path.Combine(AppContext.BaseDirectory, "Data");
        public static string persistentDataPath { get; set; } = Path.Combine(AppContext.BaseDirectory, "PersistentData");
        public static string streamingAssetsPath { get; set; } = Path.Combine(AppContext.BaseDirectory, "Data", "StreamingAssets");
        public static string temporaryCachePath { get; set; } = Path.Combine(Path.GetTempPath(), "UnityCache");

        public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;
        public static bool isMobilePlatform { get { return platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer; } }
        public static bool isEditor { get { return platform == RuntimePlatform.WindowsEditor || platform == RuntimePlatform.OSXEditor || platform == RuntimePlatform.LinuxEditor; } }
        public static bool isPlaying { get { return true; } }
        public static bool isFocused { get { return true; } }
        public static int targetFrameRate { get; set; } = -1;
        public static bool runInBackground { get; set; }
        public static string version { get; set; } = "1.0";
        public static string unityVersion { get { return "5.6.0f3"; } }
        public static string identifier { get; set; } = "";
        public static string productName { get; set; } = "";
        public static string companyName { get; set; } = "";
        public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.ChineseSimplified;
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static bool isQuitting { get; private set; }
        // The last URL that OpenURL was given (nothing is opened).
        public static string openedURL { get; private set; }

        /// <summary>Runs one frame of the player loop, as long as the time since the last frame.</summary>
        public static void RunFrame() { PlayerLoop.RunFrame(-1f); Input.EndFrame(); }
        /// <summary>Runs one frame of the player loop, deltaTime seconds long.</summary>
        public static void RunFrame(float deltaTime) { PlayerLoop.RunFrame(Math.Max(0f, deltaTime)); Input.EndFrame(); }

        public static void Quit()
        {
            if (isQuitting) return;
            isQuitting = true;
            quitting?.Invoke();
            PlayerLoop.Quit();
            PlayerPrefs.Save();
        }
        public static void Quit(int exitCode) { Quit(); }
        public static void OpenURL(string url) { openedURL = url; Debug.Log("OpenURL: " + url); }

        internal static void Raise(string condition, LogType type, Exception exception)
        {
            if (logMessageReceived == null && logMessageReceivedThreaded == null) return;
            string stackTrace = exception != null ? exception.StackTrace ?? "" : Environment.StackTrace;
            logMessageReceived?.Invoke(condition, stackTrace, type);
            logMessageReceivedThreaded?.Invoke(condition, stackTrace, type);
        }
    }

    public struct Resolution
    {
        public int width, height, refreshRate;
        public override string ToString() { return width + " x " + height + " @ " + refreshRate + "Hz"; }
    }
    public enum ScreenOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, AutoRotation, Landscape = 3 }
    public static class SleepTimeout { public const int NeverSleep = -1; public const int SystemSetting = -2; }

    public static class Screen
    {
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
        public static float dpi { get; set; } = 160f;
        public static bool fullScreen { get; set; }
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;
        public static Resolution currentResolution { get { return new Resolution { width = width, height = height, refreshRate = 60 }; } }
        public static Resolution[] resolutions { get { return new[] { currentResolution }; } }
        public static void SetResolution(int width, int height, bool fullscreen) { Screen.width = width; Screen.height = height; fullScreen = fullscreen; }
        public static void SetResolution(int width, int height, bool fullscreen, int preferredRefreshRate) { SetResolution(width, height, fullscreen); }
    }

    public class Display
    {
        public static Display main { get; } = new Display();
        public static Display[] displays { get; } = { main };
        public int renderingWidth { get { return Screen.width; } }
        public int renderingHeight { get { return Screen.height; } }
        public int systemWidth { get { return Screen.width; } }
        public int systemHeight { get { return Screen.height; } }
        public void SetRenderingResolution(int w, int h) { Screen.width = w; Screen.height = h; }
    }

    public static class SystemInfo
    {
        public static int systemMemorySize { get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes >> 20); } }
        public static int graphicsMemorySize { get { return 1024; } }
        public static int processorCount { get { return Environment.ProcessorCount; } }
        public static string deviceUniqueIdentifier { get; set; } = Environment.MachineName;
        public static string deviceModel { get { return "PC"; } }
        public static string deviceName { get { return Environment.MachineName; } }
        public static string operatingSystem { get { return Environment.OSVersion.ToString(); } }
        public static string graphicsDeviceName { get { return "None"; } }
        public static bool supportsGyroscope { get { return false; } }
        public static float batteryLevel { get { return -1f; } }
    }

    public enum ShadowQuality { Disable, HardOnly, All }
    public enum ShadowResolution { Low, Medium, High, VeryHigh }
    public enum ShadowProjection { CloseFit, StableFit }
    public enum AnisotropicFiltering { Disable, Enable, ForceEnable }
    public enum BlendWeights { OneBone = 1, TwoBones = 2, FourBones = 4 }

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
        public static int GetQualityLevel() { return s_level; }
        public static void SetQualityLevel(int index) { s_level = index; }
        public static void SetQualityLevel(int index, bool applyExpensiveChanges) { s_level = index; }
        static int s_level;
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
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public TouchPhase phase { get; set; }
        public int tapCount { get; set; }
    }

    // Fed by the start program or a test: PressKey/ReleaseKey, SetMouseButton, mousePosition, SetTouches.
    // A key pressed before a frame is "down" during that frame; RunFrame clears the down/up states.
    public static class Input
    {
        static readonly HashSet<KeyCode> s_held = new HashSet<KeyCode>(), s_down = new HashSet<KeyCode>(), s_up = new HashSet<KeyCode>();
        static Touch[] s_touches = new Touch[0];

        public static Vector3 mousePosition { get; set; }
        public static bool multiTouchEnabled { get; set; } = true;
        public static bool anyKey { get { return s_held.Count > 0; } }
        public static bool anyKeyDown { get { return s_down.Count > 0; } }
        public static int touchCount { get { return s_touches.Length; } }
        public static Touch[] touches { get { return (Touch[])s_touches.Clone(); } }
        public static bool touchSupported { get { return true; } }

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
        public static float GetAxis(string axisName) { return 0f; }
    }

    // The immediate-mode GUI draws nothing; a button is never pressed and a field keeps its text.
    public sealed class GUILayoutOption { }
    public class GUIStyle
    {
        public GUIStyle() { }
        public GUIStyle(GUIStyle other) { fontSize = other.fontSize; }
        public int fontSize { get; set; }
        public bool wordWrap { get; set; }
        public GUIStyleState normal { get; set; } = new GUIStyleState();
    }
    public class GUIStyleState { public Color textColor { get; set; } }
    public class GUIContent
    {
        public string text;
        public GUIContent() { }
        public GUIContent(string text) { this.text = text; }
    }
    public static class GUI
    {
        public static Color color { get; set; } = Color.white;
        public static bool enabled { get; set; } = true;
        public static bool Button(Rect position, string text) { return false; }
        public static bool Button(Rect position, string text, GUIStyle style) { return false; }
        public static void Label(Rect position, string text) { }
        public static void Label(Rect position, string text, GUIStyle style) { }
        public static string TextField(Rect position, string text) { return text; }
        public static void Box(Rect position, string text) { }
    }
    public static class GUILayout
    {
        public static GUILayoutOption Width(float width) { return new GUILayoutOption(); }
        public static GUILayoutOption Height(float height) { return new GUILayoutOption(); }
        public static GUILayoutOption ExpandWidth(bool expand) { return new GUILayoutOption(); }
        public static bool Button(string text, params GUILayoutOption[] options) { return false; }
        public static bool Button(string text, GUIStyle style, params GUILayoutOption[] options) { return false; }
        public static void Label(string text, params GUILayoutOption[] options) { }
        public static void Label(string text, GUIStyle style, params GUILayoutOption[] options) { }
        public static string TextField(string text, params GUILayoutOption[] options) { return text; }
        public static string TextField(string text, GUIStyle style, params GUILayoutOption[] options) { return text; }
        public static string TextArea(string text, params GUILayoutOption[] options) { return text; }
        public static float HorizontalSlider(float value, float leftValue, float rightValue, params GUILayoutOption[] options) { return value; }
        public static bool Toggle(bool value, string text, params GUILayoutOption[] options) { return value; }
        public static void Space(float pixels) { }
        public static void FlexibleSpace() { }
        public static void BeginHorizontal(params GUILayoutOption[] options) { }
        public static void BeginHorizontal(GUIStyle style, params GUILayoutOption[] options) { }
        public static void EndHorizontal() { }
        public static void BeginVertical(params GUILayoutOption[] options) { }
        public static void BeginVertical(GUIStyle style, params GUILayoutOption[] options) { }
        public static void EndVertical() { }
        public static void BeginArea(Rect screenRect) { }
        public static void EndArea() { }
        public static Vector2 BeginScrollView(Vector2 scrollPosition, params GUILayoutOption[] options) { return scrollPosition; }
        public static Vector2 BeginScrollView(Vector2 scrollPosition, bool alwaysShowHorizontal, bool alwaysShowVertical, params GUILayoutOption[] options) { return scrollPosition; }
        public static void EndScrollView() { }
    }
}
