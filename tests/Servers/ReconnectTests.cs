using Xunit;

namespace Tests.Servers
{
    /// <summary>
    /// Reconnect (job 3): what the game sends while its game server connection is down is kept,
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
        }
    }
}
