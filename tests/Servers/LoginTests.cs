using GarvaFen;
using Servers;
using UnityEngine;
using Xunit;

namespace Tests.Servers
{
    /// <summary>
    /// Account login (job 2) and reconnect and heartbeat (job 3): the game started as the player
    /// starts it, logging in on its login screen's path against the server stand-ins.
    /// </summary>
    [Collection("ALMonoTaskMgr")]
    public class LoginTests
    {
        public LoginTests()
        {
            GameStart.start();
        }

        // Runs frames, giving the network threads time, until _done holds or the frames run out
        private static bool _runUntil(Func<bool> _done, int _maxFrames = 1000)
        {
            for (int i = 0; i < _maxFrames && !_done(); ++i)
            {
                Application.RunFrame(WCGPlayer.FRAME_TIME);
                Thread.Sleep(2);
            }
            return _done();
        }

        private static bool _isInGameServer(WCGGSClientListener _old)
        {
            WCGGSClientListener cur = WCGGSClientListener.instance;
            return null != cur && cur != _old && cur.stat == ClientStat.LOGIN;
        }

        // Logs in on the login screen's path and waits for the game server's login
        private static void _login(string _userName, string _password)
        {
            WCGGSClientListener old = WCGGSClientListener.instance;
            WCGPStageLogin.instance.loginLS(_userName, _password, string.Empty);
            Assert.True(_runUntil(() => _isInGameServer(old)));
        }

        [Fact]
        public void AccountLoginReachesTheGameServerAndGetsHeartbeatAnswers()
        {
            _login("login_tester", "secret");

            Assert.True(WCGSingleton<WCGAccountMgr>.instance.UID > 0);
            Assert.Equal(WCGSingleton<WCGAccountMgr>.instance.UID, WCGGSClientListener.instance.UID);
            Assert.False(string.IsNullOrEmpty(WCGLoginTokenSetting.instance.GetLoginToken()));
            Assert.False(string.IsNullOrEmpty(WCGGSClientListener.ReloginKey));
            // The heartbeat goes out once logged in; its answer sets the server's time
            Assert.True(_runUntil(() => WCGFpsAndPingMgr.instance.serverTimeTag > 0));
        }

        [Fact]
        public void WrongPasswordIsRefusedAndClearsTheSavedToken()
        {
            _login("refused_tester", "right");

            WCGPStageLogin.instance.loginLS("refused_tester", "wrong", string.Empty);

            Assert.True(_runUntil(() => null == WCGLSClientListener.instance));
            Assert.True(string.IsNullOrEmpty(WCGLoginTokenSetting.instance.GetLoginToken()));
        }

        [Fact]
        public void LostConnectionLogsInAgainWithTheReloginKey()
        {
            _login("reconnect_tester", "secret");
            WCGGSClientListener first = WCGGSClientListener.instance;
            string firstKey = WCGGSClientListener.ReloginKey;

            GameStart.gameServer.dropConnections();

            // The listener waits 3 seconds, then logs in with the key the server gave
            Assert.True(_runUntil(() => _isInGameServer(first) && WCGGSClientListener.ReloginKey != firstKey));
            Assert.Equal(first.UID, WCGGSClientListener.instance.UID);
        }
    }
}
