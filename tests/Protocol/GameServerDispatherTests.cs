using GarvaFen;
using Xunit;
using ZALSALIO.p001_BasicOp;

namespace Tests.Protocol
{
    [Collection("ALMonoTaskMgr")]
    public class GameServerDispatherTests
    {
        public GameServerDispatherTests()
        {
            GameStart.start();
        }

        // A heartbeat the game server sends goes through the dispatcher, the basic-op main dealer
        // and its sub dealer to the ping manager, which halves the round trip since the echoed
        // client time.
        [Fact]
        public void GameServerHeartbeatReachesThePingManager()
        {
            ZALSALIO_001_002_HeartPack msg = new ZALSALIO_001_002_HeartPack();
            msg.setClientTimeTag(ALCommon.getNowTimeMill() - 2000);
            msg.setServerTimeTag(1700000000000L);

            bool dealt = WCGSingleton<WCGGSProtocolDispather>.instance.DealProtocol(null, msg.makeFullPackage());

            Assert.True(dealt);
            Assert.InRange(WCGFpsAndPingMgr.instance.pingMS, 1000L, 1500L);
        }

        // Orders that no dealer is registered for are refused, not thrown on.
        [Fact]
        public void PackageWithUnknownOrdersIsRefused()
        {
            WCGGSProtocolDispather dispather = WCGSingleton<WCGGSProtocolDispather>.instance;

            Assert.False(dispather.DealProtocol(null, new byte[] { 200, 1, 0, 0 }));
            Assert.False(dispather.DealProtocol(null, new byte[] { 1, 29 }));
        }
    }
}
