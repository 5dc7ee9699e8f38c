using Common;
using Xunit;
using ZALSALIO.p005_ShopOp;

namespace Tests.Jobs
{
    /// <summary>
    /// Shop (job 14): the shop scene's daily shop (what the main scene's shop button opens) asks
    /// for its goods; the server's goods list is kept by the daily shop manager and shown as goods
    /// items, and a single goods update from the server reaches the shown item.
    /// </summary>
    [Collection("ALMonoTaskMgr")]
    public class ShopJobTests
    {
        [Fact]
        public void DailyShopShowsTheGoodsTheServerSends()
        {
            GameStart.login("shop_tester", "secret");
            Assert.True(GameStart.runUntil(() => WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID == WCGGSClientListener.instance.UID));
            WCGGGUIAddSceneShop.instance.showScene(EWCGShopType.DAILY);
            try
            {
                Assert.True(GameStart.runUntil(() => WCGGGUIWndDailyShopBar.instance.isShow));
                ZALSALIO_PlayerGoodsInfo goods = new ZALSALIO_PlayerGoodsInfo();
                goods.setSId(71);
                goods.setGoodsId(5001);
                goods.setShopType((int)EWCGShopType.DAILY);
                goods.setBuyTimes(1);
                ZALSALIO_005_001_RetShopInfo info = new ZALSALIO_005_001_RetShopInfo();
                info.setShopType((int)EWCGShopType.DAILY);
                info.setRemainsec(3600);
                info.addGoodsList(goods);
                Assert.True(GameStart.receive(info));
                GameStart.runUntil(() => false, 3);

                WCGShopGoodsInfo kept = Assert.Single(WCGSingleton<WCGDailyShopMgr>.instance.dailyShopGoodsList);
                Assert.Equal(2, kept.canBuyNum);
                // Two more bought at the price list's last step: 10 + 10
                Assert.Equal(20, kept.getGoodsPriceInfo(2).num);
                WCGGGUIMonoShopGoods shown = Assert.Single(WCGGGUIWndDailyShopBar.instance.wnd.GetComponentsInChildren<WCGGGUIMonoShopGoods>(),
                    _item => "#*goods_potion" == _item.detailsText.text);
                Assert.Equal("2", shown.canBuyNumText.text);
                Assert.False(shown.SoldGo.activeSelf);

                // The last one bought elsewhere: the server's update marks the shown goods sold
                goods.setBuyTimes(3);
                ZALSALIO_005_020_OnUpdateGoodsInfo update = new ZALSALIO_005_020_OnUpdateGoodsInfo();
                update.setGoods(goods);
                Assert.True(GameStart.receive(update));
                Assert.True(kept.isSold);
                Assert.Equal("0", shown.canBuyNumText.text);
                Assert.True(shown.SoldGo.activeSelf);
            }
            finally
            {
                WCGGGUIAddSceneShop.instance.quitScene();
            }
        }
    }
}
