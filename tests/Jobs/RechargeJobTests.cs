using Servers;
using UnityEngine;
using Xunit;

namespace Tests.Jobs
{
    /// <summary>
    /// Recharge: with the web back end's login config address set, the login stage takes
    /// the login server's address, the notices and the recharge goods from the back end; the shop's
    /// recharge tab lists those goods (with no lock mark), and buying one asks the SDK for a game
    /// order id and then pays through the SDK, which answers unpaid.
    /// </summary>
    [Collection("ALMonoTaskMgr")]
    public class RechargeJobTests
    {
        /// <summary>The SDK's answers as the main camera object receives them.</summary>
        private class SDKAnswers : MonoBehaviour
        {
            public readonly List<string> answers = new List<string>();

            void connectSDKToUnity(string _json)
            {
                answers.Add(_json);
            }
        }

        [Fact]
        public void RechargeTabListsTheBackEndsGoodsAndABuyEndsUnpaid()
        {
            GameStart.login("recharge_tester", "secret");
            Assert.True(GameStart.runUntil(() => !WCGPStageLogin.instance.isEntered));
            WCGPlatLoginInfo platInfo = GameStart.main.platInfo;
            int port = platInfo.port;
            SDKAnswers sdk = null;
            using (WebBackEnd backEnd = new WebBackEnd(0, GameStart.loginServer.ip, GameStart.loginServer.port))
            {
                try
                {
                    // Only the downloaded config knows the login server now
                    platInfo.phpUrlForLogin = backEnd.loginConfigUrl;
                    platInfo.port = 1;
                    WCGSingleton<WCGGame>.instance.relogin();
                    Assert.True(GameStart.runUntil(() => WCGPlayer.isLoginShown && WCGSingleton<WCGPHPGoodsConfigMgr>.instance.isDownloadSuc));
                    GameStart.login("recharge_tester", "secret");
                    Assert.True(GameStart.runUntil(() => !WCGPStageLogin.instance.isEntered));

                    // The main scene's shop button, then the shop's recharge tab
                    Assert.True(GameStart.runUntil(() => WCGGGUIWndMainLeftBar.instance.isShow));
                    GameStart.click(WCGGGUIWndMainLeftBar.instance.wnd.shopBtn);
                    Assert.True(GameStart.runUntil(() => WCGGGUIWndShop.instance.isShow));
                    GameStart.click(WCGGGUIWndShop.instance.wnd.shopTypeTabList.Single(_tab => EWCGShopType.RECHARGE == _tab.shopType).btnSelect);
                    Assert.True(GameStart.runUntil(() => WCGGGUIWndRechargeShopBar.instance.isShow));
                    // The goods items beside the grid's blank template item
                    WCGGGUIMonoRechargeShopGoodsItem[] items = WCGGGUIWndRechargeShopBar.instance.wnd.GetComponentsInChildren<WCGGGUIMonoRechargeShopGoodsItem>()
                        .Where(_item => !string.IsNullOrEmpty(_item.txtGoodsName.text)).ToArray();
                    Assert.Equal(new[] { "60 Gems", "330 Gems" }, items.Select(_item => _item.txtGoodsName.text));
                    Assert.Equal("0.99", items[0].txtPrice.text);
                    Assert.DoesNotContain(items, _item => _item.goLockMark.activeInHierarchy);
                    Assert.False(GameStart.templateShown(WCGGGUIWndRechargeShopBar.instance.wnd));

                    sdk = GameStart.main.gameObject.AddComponent<SDKAnswers>();
                    GameStart.click(items[0].btnBuy);
                    Assert.True(GameStart.runUntil(() => sdk.answers.Count >= 2, 100));
                    // The game order id first, then the pay: unpaid
                    Assert.Contains("orderId", sdk.answers[0]);
                    Assert.Contains("\"errorcode\":" + com.unity3d.player.UnityPlayerActivity.ERROR_UNPAID, sdk.answers[1]);
                }
                finally
                {
                    if (null != sdk)
                    {
                        UnityEngine.Object.Destroy(sdk);
                    }
                    WCGGGUIAddSceneShop.instance.quitScene();
                    platInfo.phpUrlForLogin = string.Empty;
                    platInfo.port = port;
                }
            }
        }
    }
}
