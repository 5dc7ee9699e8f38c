using System.Net;
using System.Net.Sockets;
using Xunit;

namespace Tests.Servers
{
    /// <summary>
    /// Reconnect: what the game sends while its game server connection is down is kept,
    /// sent after the relogin, and dropped from the kept messages as the server counts it received.
    /// </summary>
    [Collection("ALMonoTaskMgr")]
    public class ReconnectTests
    {
        [Fact]
        public void RequestSentWhileDisconnectedReachesTheServerOnceAfterTheRelogin()
        {
            GameStart.login("resend_tester", "secret");
            WCGGSClientListener first = WCGGSClientListener.instance;
            Assert.True(GameStart.runUntil(() => _ATWCGBasicUIScene<WCGGUISceneMain>.instance.isInited));

            GameStart.gameServer.dropConnections();
            Assert.True(GameStart.runUntil(() => null == WCGGSClientListener.instance));
            // The daily tasks asked for while the game waits to log in again
            WCGSingleton<WCGTaskMgr>.instance.reqTaskList();
            WCGGSMsgDealer kept = WCGGSMsgDealer.instance;
            int sentCount = kept.getListFirstSendedMsgSerialize() + kept.sendBackMsgCount;
            Assert.IsType<OBLANOR.p012_TaskOp.OBLANOR_012_001_ReqTaskList>(kept.getNeedSendBackMsg(kept.getListFirstSendedMsgSerialize())[kept.sendBackMsgCount - 1]);

            // After the relogin the server's counts confirm every message the game kept, the
            // request among them: one copy more or less and the counts would not meet
            Assert.True(GameStart.runUntil(() => GameStart.isInGameServer(first)));
            Assert.True(GameStart.runUntil(() => 0 == kept.sendBackMsgCount && kept.getListFirstSendedMsgSerialize() > sentCount));
            Assert.Same(kept, WCGGSMsgDealer.instance);

            // The game server stops (a login that it took and never answers for longer than a
            // heartbeat's 5 s, then none) until the tries give up: the heartbeats that fall due
            // meanwhile wait for a login, so after the player's login from the tip they get answers
            TcpListener stopped = new TcpListener(IPAddress.Loopback, 0);
            stopped.Start();
            WCGGSClientListener.login(GameStart.gameServer.ip, ((IPEndPoint)stopped.LocalEndpoint).Port, first.UID, first.Token);
            GameStart.frames(160);
            stopped.AcceptTcpClient().Close();
            stopped.Stop();
            Assert.True(GameStart.runUntil(() => WCGSingleton<WCGPGUIWndMes_OneBtn>.instance.isShow, 1200));
            GameStart.click(WCGSingleton<WCGPGUIWndMes_OneBtn>.instance.wnd.btn);
            int answers = 0;
            Action<EWCGPingState, long, long> onAnswer = (_state, _ping, _avgPing) => ++answers;
            WCGFpsAndPingMgr.instance.pingChgDelegate += onAnswer;
            GameStart.loginNew("resend_tester", "secret");
            Assert.True(GameStart.runUntil(() => answers >= 2, 400));
            WCGFpsAndPingMgr.instance.pingChgDelegate -= onAnswer;
        }
    }
}
