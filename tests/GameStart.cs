using Servers;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Tests
{
    /// <summary>
    /// The game, started once for the test run as the player starts it (WCGPlayer's start scene),
    /// against the login and game server stand-ins on this machine and with a data folder of its
    /// own, and run until its login screen is up. The game keeps its state in statics, as in Unity,
    /// so every test that needs the running game shares this one start.
    /// </summary>
    public static class GameStart
    {
        public static readonly GameServer gameServer = new GameServer(0);
        public static readonly LoginServer loginServer = new LoginServer(0, gameServer);
        public static WCGMainCameraMono main { get; private set; }
        public static bool loginShown { get; private set; }

        public static WCGMainCameraMono start()
        {
            if (null != main)
            {
                return main;
            }
            string root = AppContext.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "WCG.slnx")))
            {
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            }
            main = WCGPlayer.BuildStartScene(root, loginServer.ip, loginServer.port);
            // A first start: nothing unpacked yet, so the auto expand runs with its loading scene.
            Application.persistentDataPath = Directory.CreateTempSubdirectory("wcg-start").FullName;
            loginShown = runUntil(() => WCGPlayer.isLoginShown, 3000);
            return main;
        }

        /// <summary>Runs _count frames.</summary>
        public static void frames(int _count)
        {
            for (int i = 0; i < _count; i++)
            {
                Application.RunFrame(WCGPlayer.FRAME_TIME);
            }
        }

        /// <summary>Clicks _btn as a tap does, through the event system's click handlers.</summary>
        public static void click(GameObject _btn)
        {
            ExecuteEvents.Execute(_btn, new PointerEventData(null), ExecuteEvents.pointerClickHandler);
        }

        /// <summary>
        /// Runs frames, giving the network threads time, until _done holds or both the frames and the
        /// wall time they stand for (the battle's clock follows the wall) have run out; frames past the
        /// count wait a frame's time each, so that the game's frame clock runs no faster than the wall.
        /// </summary>
        public static bool runUntil(Func<bool> _done, int _maxFrames = 1000)
        {
            DateTime end = DateTime.UtcNow.AddSeconds(_maxFrames * WCGPlayer.FRAME_TIME);
            for (int i = 0; (i < _maxFrames || DateTime.UtcNow < end) && !_done(); ++i)
            {
                Application.RunFrame(WCGPlayer.FRAME_TIME);
                Thread.Sleep(i < _maxFrames ? 2 : (int)(WCGPlayer.FRAME_TIME * 1000));
            }
            return _done();
        }

        /// <summary>
        /// Logs in a player who has played the prologue: the account holds the client data that the
        /// game saves once the first tutorial is done (see loginNew).
        /// </summary>
        public static void login(string _userName, string _password)
        {
            start();
            // The reference data loads on entering the game; its general row keeps the first tutorial's default id
            Common.OutCombatTutorialData tutorialData = new Common.OutCombatTutorialData();
            tutorialData.addFinishList(new WCGGeneralRefObj().first_tutorial_id);
            gameServer.saveClientData(loginServer.register(_userName, _password), (int)EWCGClientDataType.OUT_COMBAT_TUTORIAL, tutorialData.makePackage());
            loginNew(_userName, _password);
        }

        /// <summary>Logs in on the login screen's path (login server, then game server) and waits for the game server's login.</summary>
        public static void loginNew(string _userName, string _password)
        {
            start();
            // Another account is still in: back to the login screen, as the game's relogin goes
            if (!WCGPlayer.isLoginShown)
            {
                WCGSingleton<WCGGame>.instance.relogin();
                Xunit.Assert.True(runUntil(() => WCGPlayer.isLoginShown));
            }
            WCGGSClientListener old = WCGGSClientListener.instance;
            WCGPStageLogin.instance.loginLS(_userName, _password, string.Empty);
            Xunit.Assert.True(runUntil(() => isInGameServer(old)));
        }

        /// <summary>Whether a game server login newer than _old is up.</summary>
        public static bool isInGameServer(WCGGSClientListener _old)
        {
            WCGGSClientListener cur = WCGGSClientListener.instance;
            return null != cur && cur != _old && cur.stat == GarvaFen.ClientStat.LOGIN;
        }

        /// <summary>
        /// Whether a template under _wnd (not a clone: an item template, or an object named in _names)
        /// stands shown: it and each parent up to _wnd active and not scaled to 0, shown or not yet.
        /// </summary>
        public static bool templateShown(Component _wnd, params string[] _names)
        {
            bool _shownIn(Transform _t) { for (; _t != _wnd.transform; _t = _t.parent) if (!_t.gameObject.activeSelf || _t.localScale == Vector3.zero) return false; return true; }
            return _wnd.gameObject.GetComponentsInChildren<Transform>(true).Any(_t => !_t.name.Contains("(Clone)") && (_t.name.EndsWith("itemTemplate") || _names.Contains(_t.name)) && _shownIn(_t));
        }

        /// <summary>Hands a message to the game as the game server's connection hands what it receives.</summary>
        public static bool receive(ALBasicProtocolPack._IALProtocolStructure _msg)
        {
            return WCGSingleton<WCGGSProtocolDispather>.instance.DealProtocol(WCGGSClientListener.instance, _msg.makeFullPackage());
        }
    }
}
