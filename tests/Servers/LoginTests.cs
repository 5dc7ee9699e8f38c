using GarvaFen;
using UnityEngine;
using Xunit;

namespace Tests.Servers
{
    /// <summary>
    /// Account login to the main scene and reconnect and heartbeat: the game started as the player
    /// starts it, logging in on its login screen's path against the server stand-ins.
    /// </summary>
    [Collection("ALMonoTaskMgr")]
    public class LoginTests
    {
        public LoginTests()
        {
            GameStart.start();
        }

        /// <summary>Logs the account in and waits for this login's relogin key, which the server gives after its login answer (a new one each login).</summary>
        private static void _loginWithItsKey(string _userName)
        {
            string lastKey = WCGGSClientListener.ReloginKey;
            GameStart.login(_userName, "secret");
            Assert.True(GameStart.runUntil(() => WCGGSClientListener.ReloginKey != lastKey));
        }

        [Fact]
        public void AccountLoginReachesTheGameServerAndGetsHeartbeatAnswers()
        {
            _loginWithItsKey("login_tester");

            Assert.True(WCGSingleton<WCGAccountMgr>.instance.UID > 0);
            Assert.Equal(WCGSingleton<WCGAccountMgr>.instance.UID, WCGGSClientListener.instance.UID);
            Assert.False(string.IsNullOrEmpty(WCGLoginTokenSetting.instance.GetLoginToken()));
            Assert.False(string.IsNullOrEmpty(WCGGSClientListener.ReloginKey));
            // The heartbeat goes out once logged in; its answer sets the server's time
            Assert.True(GameStart.runUntil(() => WCGFpsAndPingMgr.instance.serverTimeTag > 0));
            // The player's info and state come in, and an idle player goes to the main stage and scene
            Assert.True(GameStart.runUntil(() => "login_tester" == WCGSingleton<WCGPlayerMgr>.instance.playerInfo.PlayerName
                && _ATWCGBasicUIScene<WCGGUISceneMain>.instance.isInited));
            Assert.True(WCGGStageMain.instance.isEntered);
        }

        [Fact]
        public void SavedAccountIsPickedFromTheListAndLogsIn()
        {
            // Two saved accounts, each logged in to the main screen
            foreach (string user in new[] { "saved_tester", "other_saved_tester" })
            {
                GameStart.login(user, "secret");
                Assert.True(GameStart.runUntil(() => ALGameStageCore.instance.curGameStage is WCGGStageMain && WCGGUISceneMain.instance.isInited && WCGGGUIWndMain.instance.isShow));
            }
            WCGSingleton<WCGGame>.instance.relogin();
            Assert.True(GameStart.runUntil(() => WCGPlayer.isLoginShown && WCGPGUIWndLoginedSelect.instance.isShow));

            // The saved accounts list, dragged to its end (the accounts saved last); a row picks its account
            GameStart.click(WCGPGUIWndLoginedSelect.instance.wnd.btnSelect);
            Assert.True(GameStart.runUntil(() => WCGPGUIWndAcountGrid.instance.isShow, 50));
            WCGPGUIWndAcountGrid grid = WCGPGUIWndAcountGrid.instance;
            GameStart.frames(1);
            Assert.False(GameStart.templateShown(grid.wnd));
            grid.wnd.gridAreaUIObj.anchoredPosition = new Vector2(0, grid.scrollBarHeight);
            GameStart.frames(1);
            GameStart.click(grid.wnd.gridAreaUIObj.GetComponentsInChildren<WCGPGUIMonoAcountGridItem>().First(_i => _i.txtAcount.text == "saved_tester").btnAcount);
            Assert.False(grid.isShow);
            Assert.Equal("saved_tester", WCGPGUIWndLoginedSelect.instance.wnd.txtSelectAcount.text);

            // The login button logs the picked account in
            WCGGSClientListener old = WCGGSClientListener.instance;
            GameStart.click(WCGPGUIWndLoginedSelect.instance.wnd.btnLogin);
            Assert.True(GameStart.runUntil(() => GameStart.isInGameServer(old) && "saved_tester" == WCGSingleton<WCGPlayerMgr>.instance.playerInfo.PlayerName));
        }

        [Fact]
        public void WrongPasswordIsRefusedAndClearsTheSavedToken()
        {
            GameStart.login("refused_tester", "right");

            WCGPStageLogin.instance.loginLS("refused_tester", "wrong", string.Empty);

            Assert.True(GameStart.runUntil(() => null == WCGLSClientListener.instance));
            Assert.True(string.IsNullOrEmpty(WCGLoginTokenSetting.instance.GetLoginToken()));
            // Its tip and button read as texts
            WCGPGUIMonoMesItem_OneBtn tip = WCGSingleton<WCGPGUIWndMes_OneBtn>.instance.wnd;
            Assert.True(GameStart.runUntil(() => WCGSingleton<WCGPGUIWndMes_OneBtn>.instance.isShow, 20));
            Assert.Equal("Wrong user name or password.", tip.textLabel.text);
            Assert.Equal("OK", tip.btnTxt.text);
            GameStart.click(tip.btn);
            Assert.False(WCGSingleton<WCGPGUIWndMes_OneBtn>.instance.isShow);
        }

        [Fact]
        public void LostConnectionLogsInAgainWithTheReloginKey()
        {
            _loginWithItsKey("reconnect_tester");
            WCGGSClientListener first = WCGGSClientListener.instance;
            string firstKey = WCGGSClientListener.ReloginKey;

            GameStart.gameServer.dropConnections();

            // The listener waits 3 seconds, then logs in with the key the server gave
            Assert.True(GameStart.runUntil(() => GameStart.isInGameServer(first) && WCGGSClientListener.ReloginKey != firstKey));
            Assert.Equal(first.UID, WCGGSClientListener.instance.UID);
        }
    }
}
