using Common;
using Xunit;
using ZALSALIO.p005_ShopOp;

namespace Tests.Jobs
{
    /// <summary>
    /// Shop: the shop scene's daily shop (what the main scene's shop button opens) asks
    /// for its goods; the server's goods list is kept by the daily shop manager and shown as goods
    /// items, with no lock; a buy's answer shows the got goods, and a single goods update from the
    /// server reaches the shown item; goods whose price cell is empty show and open their buy window. The goods details pop-up shows how many of the goods' item the bag holds, and closes on its back and on its buy, which buys one. The shop's tabs show the gem shop, its goods with no lock, and
    /// the box shop, which keeps and shows the box goods the server sends. The shop and the overlay's currency bar show the
    /// player's gems, which the server's currency update after a buy changes. The left bar's shop's
    /// back leads to the main screen, which the top bar's mailbox then closes back to.
    /// </summary>
    [Collection("ALMonoTaskMgr")]
    public class ShopJobTests
    {
        internal static ZALSALIO.p003_NormalOp.ZALSALIO_003_050_OnCurrencyUpdate _gems(long _count)
        {
            return _currency(EWCGCurrency.GEM, _count);
        }

        /// <summary>The server's update of the player's currency _type to _count.</summary>
        internal static ZALSALIO.p003_NormalOp.ZALSALIO_003_050_OnCurrencyUpdate _currency(EWCGCurrency _type, long _count)
        {
            ZALSALIO_Currency currency = new ZALSALIO_Currency();
            currency.setType((int)_type);
            currency.setValue(_count);
            ZALSALIO.p003_NormalOp.ZALSALIO_003_050_OnCurrencyUpdate update = new ZALSALIO.p003_NormalOp.ZALSALIO_003_050_OnCurrencyUpdate();
            update.setCurrency(currency);
            return update;
        }

        /// <summary>The server's update of the player parameter _param to _value.</summary>
        internal static ZALSALIO.p003_NormalOp.ZALSALIO_003_056_OnPlayerParamUpdated _paramUpdate(EWCGPlayerParam _param, long _value)
        {
            ZALSALIO.p003_NormalOp.ZALSALIO_003_056_OnPlayerParamUpdated update = new ZALSALIO.p003_NormalOp.ZALSALIO_003_056_OnPlayerParamUpdated();
            update.setIndex((int)_param);
            update.setParamValue(_value);
            return update;
        }

        /// <summary>The server's goods of shop _type: the potion (goods 5001) alone, as goods _sId, the shop refreshed in _remainsec seconds.</summary>
        private static ZALSALIO_005_001_RetShopInfo _shopInfo(EWCGShopType _type, long _sId, int _remainsec)
        {
            ZALSALIO_PlayerGoodsInfo goods = new ZALSALIO_PlayerGoodsInfo();
            goods.setSId(_sId);
            goods.setGoodsId(5001);
            goods.setShopType((int)_type);
            ZALSALIO_005_001_RetShopInfo info = new ZALSALIO_005_001_RetShopInfo();
            info.setShopType((int)_type);
            info.setRemainsec(_remainsec);
            info.addGoodsList(goods);
            return info;
        }

        [Fact]
        public void DailyShopShowsTheGoodsTheServerSends()
        {
            GameStart.login("shop_tester", "secret");
            Assert.True(GameStart.runUntil(() => WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID == WCGGSClientListener.instance.UID && WCGGUISceneMain.instance.isInited));
            Assert.True(GameStart.receive(_gems(500)));
            // The main window's shop button: the shop scene with its first tab, the daily shop
            GameStart.click(WCGGGUIWndMain.instance.wnd.shopBtn);
            try
            {
                Assert.True(GameStart.runUntil(() => WCGGGUIWndDailyShopBar.instance.isShow));
                // The shop shows the player's gems
                UnityEngine.UI.Text gems = Assert.Single(WCGGGUIWndShop.instance.wnd.resourcesList, _res => EWCGCurrency.GEM == _res.resType).monoResItem.txtResCount;
                Assert.Equal("500", gems.text);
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
                    _item => "A potion for your troops." == _item.detailsText.text);
                Assert.Equal("2", shown.canBuyNumText.text);
                // and no blank template cell beside it
                Assert.False(GameStart.templateShown(WCGGGUIWndDailyShopBar.instance.wnd));
                // The goods' cell shows no lock
                Assert.False(shown.GetComponentInParent<WCGGGUIMonoShopGoodsItem>().goLock.activeInHierarchy);
                // The goods' icon
                Assert.NotNull(shown.monoItem.icon.sprite);
                // The countdown from the server's 3600 seconds, as hours, minutes and seconds
                Assert.Matches("^(01:00:00|00:59:5[0-9])$", WCGGGUIWndDailyShopBar.instance.wnd.countdownTxt.text);
                Assert.False(shown.SoldGo.activeSelf);

                // A buy from the goods' buy window; the server's answer shows the bought goods as got, and its currency update the gems left
                GameStart.click(shown.goodsBtn);
                Assert.True(GameStart.runUntil(() => WCGGGUIWndShopGoodsBuyBar.instance.isShow));
                GameStart.click(WCGGGUIWndShopGoodsBuyBar.instance.wnd.buyBtn);
                Assert.False(WCGGGUIAddSceneBuyGoods.instance.isEntered);
                ZALSALIO_005_002_RetBuyGoods bought = new ZALSALIO_005_002_RetBuyGoods();
                bought.setShopType((int)EWCGShopType.DAILY);
                bought.setGoodsId(5001);
                bought.setBuyNum(1);
                Assert.True(GameStart.receive(bought));
                Assert.True(GameStart.runUntil(() => WCGGGUIAddSceneGetItem.instance.isInited, 100));
                // The got goods alone (no blank template)
                Assert.True(GameStart.runUntil(() => 1 == WCGGGUIWndGetItem.instance.wnd.monoRewardGrid.itemContainer.GetComponentsInChildren<WCGGGUIMonoCommonItem>().Length));
                Assert.False(GameStart.templateShown(WCGGGUIWndGetItem.instance.wnd));
                WCGGGUIAddSceneGetItem.instance.quitScene();
                Assert.True(GameStart.receive(_gems(490)));
                Assert.Equal("490", gems.text);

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
                GameStart.click(WCGGGUIWndShop.instance.wnd.backBtn);
            }
        }

        [Fact]
        public void DailyShopShowsGoodsWithAnEmptyPriceCellAndOpensTheirBuyWindow()
        {
            GameStart.login("shop_no_price_tester", "secret");
            Assert.True(GameStart.runUntil(() => WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID == WCGGSClientListener.instance.UID && WCGGUISceneMain.instance.isInited));
            WCGSingleton<WCGGUIQueueMgr>.instance.Clear();
            // The potion's row with its price cell empty
            WCGShopGoodsRefObj potion = WCGSingleton<WCGRefCoreMgr>.instance.shopGoodsMap.getRef(5001);
            System.Collections.Generic.List<WCGGoodsPriceInfoObj> prices = potion.price_list;
            potion.price_list = null;
            GameStart.click(WCGGGUIWndMain.instance.wnd.shopBtn);
            try
            {
                Assert.True(GameStart.runUntil(() => WCGGGUIWndDailyShopBar.instance.isShow));
                ZALSALIO_005_001_RetShopInfo info = _shopInfo(EWCGShopType.DAILY, 72, 1800);
                Assert.True(GameStart.receive(info));
                GameStart.runUntil(() => false, 3);
                // The goods show with their text and count, and their buy window opens with them
                WCGGGUIMonoShopGoods shown = Assert.Single(WCGGGUIWndDailyShopBar.instance.wnd.GetComponentsInChildren<WCGGGUIMonoShopGoods>(),
                    _item => "A potion for your troops." == _item.detailsText.text);
                Assert.Equal("3", shown.canBuyNumText.text);
                GameStart.click(shown.goodsBtn);
                Assert.True(GameStart.runUntil(() => WCGGGUIWndShopGoodsBuyBar.instance.isShow));
                Assert.Equal("3", WCGGGUIWndShopGoodsBuyBar.instance.wnd.goods.canBuyNumText.text);
                WCGGGUIAddSceneBuyGoods.instance.quitScene();
            }
            finally
            {
                potion.price_list = prices;
                GameStart.click(WCGGGUIWndShop.instance.wnd.backBtn);
            }
        }

        [Fact]
        public void GoodsDetailsPopupShowsTheHeldCountAndClosesOnItsBackAndOnItsBuyWhichBuysOne()
        {
            GameStart.login("shop_details_tester", "secret");
            Assert.True(GameStart.runUntil(() => WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID == WCGGSClientListener.instance.UID && WCGGUISceneMain.instance.isInited));
            Assert.True(GameStart.receive(_gems(500)));
            ZALSALIO_005_001_RetShopInfo info = _shopInfo(EWCGShopType.DAILY, 73, 600);
            Assert.True(GameStart.receive(info));
            WCGShopGoodsInfo kept = Assert.Single(WCGSingleton<WCGDailyShopMgr>.instance.dailyShopGoodsList);
            // The player holds 4 of the goods' potion, which the popup shows; its back closes it
            ZALSALIO.p019_BagItemOp.ZALSALIO_019_001_RetBagItemList bag = new ZALSALIO.p019_BagItemOp.ZALSALIO_019_001_RetBagItemList();
            bag.addBagItemInfoList(BagTests._item(2001, 4));
            Assert.True(GameStart.receive(bag));
            WCGGGUIAddSceneGoodsDetails.instance.EnterScene(kept);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndShopGoodsDetailsBar.instance.isShow));
            Assert.Equal("4", WCGGGUIWndShopGoodsDetailsBar.instance.wnd.haveNumTxt.text);
            GameStart.click(WCGGGUIWndShopGoodsDetailsBar.instance.wnd.backBtn);
            Assert.False(WCGGGUIAddSceneGoodsDetails.instance.isEntered);
            // Its buy closes it and asks the server for one of the goods
            WCGGGUIAddSceneGoodsDetails.instance.EnterScene(kept);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndShopGoodsDetailsBar.instance.isShow));
            GameStart.click(WCGGGUIWndShopGoodsDetailsBar.instance.wnd.buyBtn);
            Assert.False(WCGGGUIAddSceneGoodsDetails.instance.isEntered);
            OBLANOR.p005_ShopOp.OBLANOR_005_002_ReqBuyGoods buy = MatchTests.lastSentOf<OBLANOR.p005_ShopOp.OBLANOR_005_002_ReqBuyGoods>();
            Assert.Equal((73L, 1), (buy.getSId(), buy.getBuyNum()));
        }

        [Fact]
        public void DailyShopOpenedOverTheGoodsItKeepsCountsDownToTheirRefresh()
        {
            GameStart.login("shop_kept_tester", "secret");
            Assert.True(GameStart.runUntil(() => WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID == WCGGSClientListener.instance.UID && WCGGUISceneMain.instance.isInited));
            // The daily shop's goods, refreshed in two hours, arrive before the shop opens
            ZALSALIO_005_001_RetShopInfo info = _shopInfo(EWCGShopType.DAILY, 71, 7200);
            Assert.True(GameStart.receive(info));
            GameStart.click(WCGGGUIWndMain.instance.wnd.shopBtn);
            try
            {
                Assert.True(GameStart.runUntil(() => WCGGGUIWndDailyShopBar.instance.isShow));
                // The kept goods are drawn and their countdown runs from the kept two hours
                Assert.True(GameStart.runUntil(() => System.Text.RegularExpressions.Regex.IsMatch(WCGGGUIWndDailyShopBar.instance.wnd.countdownTxt.text, "^(02:00:00|01:59:5[0-9])$")));
            }
            finally
            {
                GameStart.click(WCGGGUIWndShop.instance.wnd.backBtn);
            }
        }

        [Fact]
        public void RefusedBuyShowsTheFailureAndNoGotGoods()
        {
            GameStart.login("shop_refused_tester", "secret");
            Assert.True(GameStart.runUntil(() => WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID == WCGGSClientListener.instance.UID));
            ZALSALIO_005_002_RetBuyGoods refused = new ZALSALIO_005_002_RetBuyGoods();
            refused.setErrorCode((int)EWCGErrorType.SUCCESS + 1);
            refused.setShopType((int)EWCGShopType.GEM);
            refused.setGoodsId(5001);
            refused.setBuyNum(1);
            Assert.True(GameStart.receive(refused));
            Assert.True(GameStart.runUntil(() => WCGSingleton<WCGPGUIWndMes_OneBtn>.instance.isShow, 20));
            Assert.Equal(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*failedtobuymerchandise"), WCGSingleton<WCGPGUIWndMes_OneBtn>.instance.wnd.textLabel.text);
            Assert.False(WCGGGUIAddSceneGetItem.instance.isEntered);
            GameStart.click(WCGSingleton<WCGPGUIWndMes_OneBtn>.instance.wnd.btn);
            Assert.False(WCGSingleton<WCGPGUIWndMes_OneBtn>.instance.isShow);
        }

        [Fact]
        public void ShopTabsShowTheGemAndBoxShopsAndTheBoxGoodsTheServerSends()
        {
            GameStart.login("box_shop_tester", "secret");
            Assert.True(GameStart.runUntil(() => WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID == WCGGSClientListener.instance.UID && WCGGGUIWndMainLeftBar.instance.isShow));
            // A started game's empty view queue (the game keeps the earlier tests' nodes across logins)
            WCGSingleton<WCGGUIQueueMgr>.instance.Clear();
            Assert.True(GameStart.receive(_gems(300)));
            GameStart.click(WCGGGUIWndMainLeftBar.instance.wnd.shopBtn);
            try
            {
                Assert.True(GameStart.runUntil(() => WCGGGUIWndDailyShopBar.instance.isShow));
                // The shop overlay's currency bar shows the player's gems
                Assert.Equal("300", Assert.Single(WCGGGUIWndBagCurrencyBar.instance.wnd.monoResList, _res => EWCGCurrency.GEM == _res.resType).monoResItem.txtResCount.text);
                // No shop tab shows a red badge (the shop window counts none for them)
                Assert.DoesNotContain(WCGGGUIWndShop.instance.wnd.shopTypeTabList, _tab => _tab.monoRedTip.gameObject.activeInHierarchy);
                // The shop's tabs by their shop type
                System.Func<EWCGShopType, UnityEngine.GameObject> tab = _type => Assert.Single(WCGGGUIWndShop.instance.wnd.shopTypeTabList, _tab => _type == _tab.shopType).btnSelect;
                ZALSALIO_PlayerGoodsInfo goods = new ZALSALIO_PlayerGoodsInfo();
                goods.setSId(81);
                goods.setGoodsId(5001);
                goods.setShopType((int)EWCGShopType.GEM);
                ZALSALIO_005_001_RetShopInfo info = new ZALSALIO_005_001_RetShopInfo();
                info.setShopType((int)EWCGShopType.GEM);
                info.setRemainsec(3600);
                info.addGoodsList(goods);
                GameStart.click(tab(EWCGShopType.GEM));
                Assert.True(GameStart.runUntil(() => WCGGGUIWndGemShopBar.instance.isShow && !WCGGGUIWndDailyShopBar.instance.isShow));
                // The gem shop's goods, which show no lock
                Assert.True(GameStart.receive(info));
                Assert.False(Assert.Single(WCGGGUIWndGemShopBar.instance.wnd.gemShopGrid.itemContainer.GetComponentsInChildren<WCGGGUIMonoShopGoodsItem>()).goLock.activeInHierarchy);
                Assert.False(GameStart.templateShown(WCGGGUIWndGemShopBar.instance.wnd));
                // The box shop: the summon shop's boxes (the recharge tab is RechargeJobTests')
                GameStart.click(tab(EWCGShopType.SUMMON));
                Assert.True(GameStart.runUntil(() => WCGGGUIWndSummonShopBar.instance.isShow && !WCGGGUIWndGemShopBar.instance.isShow));

                goods.setShopType((int)EWCGShopType.SUMMON);
                info.setShopType((int)EWCGShopType.SUMMON);
                Assert.True(GameStart.receive(info));
                Assert.Equal(81, Assert.Single(WCGSingleton<WCGBoxShopMgr>.instance.shopGoodsList).sId);
                Assert.True(WCGSingleton<WCGBoxShopMgr>.instance.CountdownTime > UnityEngine.Time.realtimeSinceStartup);
                WCGGGUIMonoSummonShopGoodsItem shown = Assert.Single(WCGGGUIWndSummonShopBar.instance.wnd.boxShopGrid.itemContainer.GetComponentsInChildren<WCGGGUIMonoSummonShopGoodsItem>());
                Assert.Equal("Potion", shown.txtGoodsName.text);
                Assert.False(GameStart.templateShown(WCGGGUIWndSummonShopBar.instance.wnd));

                goods.setBuyTimes(3);
                ZALSALIO_005_020_OnUpdateGoodsInfo update = new ZALSALIO_005_020_OnUpdateGoodsInfo();
                update.setGoods(goods);
                Assert.True(GameStart.receive(update));
                Assert.True(WCGSingleton<WCGBoxShopMgr>.instance.getShopGoosInfoBySid(81).isSold);
            }
            finally
            {
                // The shop's back: the shop's bars hide, the main view shows and the shop's view queue node goes
                GameStart.click(WCGGGUIWndShop.instance.wnd.backBtn);
                WCGGGUIAddSceneShop.instance.quitScene();
            }
            MainScreenTests._mailboxClosesToTheMainScreen();
        }
    }
}
