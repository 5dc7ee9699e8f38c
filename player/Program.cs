// The start: does the Unity player's part and no more. It builds the start scene's main camera
// object with WCGMainCameraMono and its serialized settings, sets the engine's data folders and runs
// the player loop frame by frame; the typed commands play the host's input part.
//
//   dotnet run --project player [-- --server HOST:PORT] [--php URL]
//
// The login and game servers' address comes from --server (or the WCG_SERVER setting), and is this
// machine (127.0.0.1:7001) unless set otherwise. --php (or WCG_PHP) is the web back end's login
// config address (the game's phpUrlForLogin); with it, the game downloads its login config from
// there and takes the servers' address from that config. Unset, there is none.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class WCGPlayer
{
    /// <summary>Seconds a frame lasts.</summary>
    public const float FRAME_TIME = 1f / 30f;

    /// <summary>
    /// The start scene: the engine's folders set below ROOT (the data that ships with the game under
    /// src/Assets, the player's own writable data under player/data), then the main camera object
    /// with its cameras and settings, switched on last so that Awake sees the settings as Unity's
    /// scene loading would.
    /// </summary>
    public static WCGMainCameraMono BuildStartScene(string _root, string _host, int _port, string _phpUrlForLogin = "")
    {
        Application.dataPath = Path.Combine(_root, "src", "Assets");
        Application.streamingAssetsPath = Path.Combine(Application.dataPath, "StreamingAssets");
        Application.persistentDataPath = Path.Combine(_root, "player", "data");
        Directory.CreateDirectory(Application.persistentDataPath);

        GameObject eventSystem = new GameObject("EventSystem");
        EventSystem.current = eventSystem.AddComponent<EventSystem>();

        GameObject go = new GameObject("Main Camera");
        go.SetActive(false);
        go.tag = "MainCamera";
        go.AddComponent<Camera>();
        go.AddComponent<WCGMainCameraFogMono>().enabled = false;
        WCGMainCameraMono main = go.AddComponent<WCGMainCameraMono>();
        main.ClientVersionInfo = new WCGClientInfo { majorVersion = 1 };
        main.platType = EWCGPlatType.SELF;
        main.isUseSDKLogin = false;
        main.platInfoList = new List<WCGPlatLoginInfo>
        {
            new WCGPlatLoginInfo { platType = EWCGPlatType.SELF, connectIp = _host, port = _port, platResURL = string.Empty, gameResURL = "http://" + _host + "/wcg_asset", phpUrlForLogin = _phpUrlForLogin, phpADDefaultURL = string.Empty }
        };
        main.wcgGameSetting = new WCGGameSettingInfo();
        main.followCamera = new List<Camera>();
        main.uiCamera = _camera("UI Camera", go.transform);
        main.shadowRenderCamera = _camera("Shadow Camera", go.transform);
        main.fogBkGroundRenderCamera = _camera("Fog Background Camera", go.transform);
        main.fogBkSceneRenderTexture = _camera("Fog Scene Camera", go.transform);
        main.audioListenerGo = new GameObject("Audio Listener");
        main.audioListenerGo.transform.SetParent(go.transform);
        main.audioListenerGo.AddComponent<AudioListener>();
        main.fullCanvas = new GameObject("Canvas").AddComponent<Canvas>();
        main.fullCanvas.worldCamera = main.uiCamera;
        go.SetActive(true);
        return main;
    }

    static Camera _camera(string _name, Transform _parent)
    {
        GameObject go = new GameObject(_name);
        go.transform.SetParent(_parent);
        return go.AddComponent<Camera>();
    }

    /// <summary>Whether the login stage is entered and has shown its scene.</summary>
    public static bool isLoginShown
    {
        get { return WCGPStageLogin.instance.isEntered && _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.isInited; }
    }

    /// <summary>Runs frames until the login scene is shown or the count runs out.</summary>
    public static bool runUntilLogin(int _maxFrames)
    {
        for (int i = 0; i < _maxFrames && !isLoginShown; ++i)
        {
            Application.RunFrame(FRAME_TIME);
        }
        return isLoginShown;
    }

    /// <summary>What the screen shows: every active object from the roots down, with its texts, toggles and fields.</summary>
    public static string tree()
    {
        StringBuilder sb = new StringBuilder();
        foreach (Transform t in UnityEngine.Object.FindObjectsOfType<Transform>())
        {
            if (t.parent == null && t.gameObject.activeInHierarchy)
            {
                _tree(sb, t, 0);
            }
        }
        return sb.ToString();
    }

    static void _tree(StringBuilder _sb, Transform _t, int _depth)
    {
        _sb.Append(' ', _depth * 2).Append(_t.name);
        Text text;
        if (_t.TryGetComponent(out text) && !string.IsNullOrEmpty(text.text)) _sb.Append("  text=\"").Append(text.text).Append('"');
        Toggle toggle;
        if (_t.TryGetComponent(out toggle)) _sb.Append("  toggle=").Append(toggle.isOn ? "on" : "off");
        InputField field;
        if (_t.TryGetComponent(out field)) _sb.Append("  field=\"").Append(field.text).Append('"');
        Button button;
        if (_t.TryGetComponent(out button)) _sb.Append("  [button]");
        _sb.Append('\n');
        for (int i = 0; i < _t.childCount; ++i)
        {
            Transform c = _t.GetChild(i);
            if (c.gameObject.activeSelf) _tree(_sb, c, _depth + 1);
        }
    }

    /// <summary>Clicks the button or toggle at PATH through the event system.</summary>
    public static bool click(string _path)
    {
        GameObject go = GameObject.Find(_path);
        if (go == null) return false;
        return ExecuteEvents.Execute(go, new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler);
    }

    /// <summary>Fills the input field at PATH, as typing and leaving it would.</summary>
    public static bool type(string _path, string _text)
    {
        GameObject go = GameObject.Find(_path);
        InputField field;
        if (go == null || !go.TryGetComponent(out field)) return false;
        field.text = _text;
        field.onEndEdit.Invoke(_text);
        return true;
    }

    public static int Main(string[] _args)
    {
        string server = Environment.GetEnvironmentVariable("WCG_SERVER");
        string phpUrl = Environment.GetEnvironmentVariable("WCG_PHP");
        for (int i = 0; i + 1 < _args.Length; ++i)
        {
            if (_args[i] == "--server") server = _args[i + 1];
            if (_args[i] == "--php") phpUrl = _args[i + 1];
        }
        if (string.IsNullOrEmpty(server)) server = "127.0.0.1:7001";
        string[] hostPort = server.Split(':');

        string root = AppContext.BaseDirectory;
        while (root != null && !File.Exists(Path.Combine(root, "WCG.slnx")))
        {
            root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
        }
        BuildStartScene(root ?? Directory.GetCurrentDirectory(), hostPort[0], int.Parse(hostPort[1]), phpUrl ?? string.Empty);
        if (!runUntilLogin(3000))
        {
            Console.WriteLine("[player] the login screen did not come up");
        }
        Console.WriteLine(tree());

        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) continue;
            switch (words[0])
            {
                case "tree": Console.WriteLine(tree()); break;
                case "frames":
                    int n = words.Length > 1 ? int.Parse(words[1]) : 1;
                    // Frames take time, as the host's do, so that the network's answers come in between
                    for (int i = 0; i < n; ++i) { Application.RunFrame(FRAME_TIME); System.Threading.Thread.Sleep(2); }
                    break;
                case "click": Console.WriteLine(words.Length > 1 && click(words[1]) ? "clicked" : "no such button"); Application.RunFrame(FRAME_TIME); break;
                case "type": Console.WriteLine(words.Length > 2 && type(words[1], words[2]) ? "typed" : "no such field"); Application.RunFrame(FRAME_TIME); break;
                case "key":
                    KeyCode key;
                    if (words.Length < 2 || !Enum.TryParse(words[1], true, out key)) { Console.WriteLine("no such key"); break; }
                    Input.PressKey(key);
                    Application.RunFrame(FRAME_TIME);
                    Input.ReleaseKey(key);
                    Application.RunFrame(FRAME_TIME);
                    break;
                case "quit": Application.Quit(); return 0;
                default: Console.WriteLine("commands: tree, frames N, click PATH, type PATH TEXT, key NAME, quit"); break;
            }
        }
        Application.Quit();
        return 0;
    }
}
