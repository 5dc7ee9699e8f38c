using UnityEngine;
using Xunit;

namespace Tests.Libs
{
    /// <summary>
    /// The game's requests to the native SDK, answered by the Android activity's stand-in on the
    /// next frame through the main camera's WCGUnitySDKAccess.
    /// </summary>
    [Collection("ALMonoTaskMgr")]
    public class SDKAccessTests
    {
        public SDKAccessTests()
        {
            GameStart.start();
        }

        [Fact]
        public void PermissionRequestGetsItsCallbackWithTheAnswer()
        {
            int calls = 0;
            WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.reqPermessions(() => calls++);
            Assert.Equal(0, calls);

            Application.RunFrame();

            Assert.Equal(1, calls);
            Assert.True(WCGSingleton<WCGSDKDataMgr>.instance.isPermissionsSuc);
        }

        [Fact]
        public void PurchaseIsAnsweredUnpaid()
        {
            bool? paid = null;
            WCGSingleton<WCGSDKMainId003ProtocolMgr>.instance.reqBuyGoods(new WCGSDKPayPlatformInfo(),
                "order-1", "0.99", "USD", "gems_1", "1", "gems", string.Empty, _isSuc => paid = _isSuc);

            Application.RunFrame();

            Assert.False(paid);
        }
    }
}
