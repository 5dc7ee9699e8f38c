using Servers;
using UnityEngine;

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
            loginShown = WCGPlayer.runUntilLogin(3000);
            return main;
        }
    }
}
