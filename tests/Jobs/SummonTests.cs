using Common;
using Xunit;
using ZALSALIO.p018_SummonOp;

namespace Tests.Jobs
{
    /// <summary>
    /// Summon: the summon stones the server sends fill the slots of the summon stone
    /// manager, whose state and one-key open cost the summon screens show; a stone's new info from
    /// the server starts its unlocking. A summon goods' box shows its fixed item's count, in the
    /// shop and in its buy popup. A summon bought in the shop's summon tab shows its gained
    /// cards with their counts and closes back to the shop, each time when two are bought in a row;
    /// a summoned chip that completes a card shows the card's first unlock.
    /// </summary>
    [Collection("ALMonoTaskMgr")]
    public class SummonTests
    {
        private static ZALSALIO_SummonInfo _stone(int _pos, long _summonId, int _leftSec)
        {
            ZALSALIO_SummonInfo stone = new ZALSALIO_SummonInfo();
            stone.setPos(_pos);
            stone.setSummonId(_summonId);
            stone.setLeftSec(_leftSec);
            return stone;
        }

        [Fact]
        public void SummonStonesTheServerSendsFillTheirSlotsAndUnlock()
        {
            GameStart.login("summon_tester", "secret");
            Assert.True(GameStart.runUntil(() => WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID == WCGGSClientListener.instance.UID));
            ZALSALIO_018_001_RetSummonList list = new ZALSALIO_018_001_RetSummonList();
            list.addSummonInfoList(_stone(1, 301, -1));
            // A summon that the config does not hold leaves its slot empty
            list.addSummonInfoList(_stone(2, 999, -1));
            Assert.True(GameStart.receive(list));
            SummonStoneMgr mgr = WCGSingleton<SummonStoneMgr>.instance;
            Assert.Equal(4, mgr.SummonStoneStateInfos.Count);
            Assert.Equal(EWCGSummonStoneState.WAIT_UNLOCK, mgr.SummonStoneStateInfos[1].GetState());
            Assert.Equal(EWCGSummonStoneState.EMPTY, mgr.SummonStoneStateInfos[2].GetState());
            // 90 s of unlock time: 2 started minutes at 2 gems each
            Assert.Equal(4, mgr.SummonStoneStateInfos[1].GetAKeyOpenCostNum());
            Assert.Equal(-1, mgr.GetUnlockingPos());

            ZALSALIO_018_005_RetSummonInfo info = new ZALSALIO_018_005_RetSummonInfo();
            info.setSummonInfo(_stone(1, 301, 600));
            Assert.True(GameStart.receive(info));
            Assert.Equal(1, mgr.GetUnlockingPos());
            Assert.InRange(mgr.SummonStoneStateInfos[1].GetRemainUnlockingCD(), 599, 600);
            Assert.Equal(20, mgr.SummonStoneStateInfos[1].GetAKeyOpenCostNum());
        }

        [Fact]
        public void SummonBoughtInTheShopShowsItsCardsAndClosesBackToTheShop()
        {
            GameStart.login("summon_open_tester", "secret");
            Assert.True(GameStart.runUntil(() => WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID == WCGGSClientListener.instance.UID && WCGGGUIWndMainLeftBar.instance.isShow));
            Assert.True(GameStart.receive(ShopJobTests._gems(100)));
            // The shop's summon tab and the server's summon goods: summon 301 for 100 gems
            GameStart.click(WCGGGUIWndMainLeftBar.instance.wnd.shopBtn);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndShop.instance.isShow));
            GameStart.click(Assert.Single(WCGGGUIWndShop.instance.wnd.shopTypeTabList, _tab => EWCGShopType.SUMMON == _tab.shopType).btnSelect);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndSummonShopBar.instance.isShow));
            ZALSALIO_PlayerGoodsInfo goods = new ZALSALIO_PlayerGoodsInfo();
            goods.setSId(82);
            goods.setGoodsId(5002);
            goods.setShopType((int)EWCGShopType.SUMMON);
            ZALSALIO.p005_ShopOp.ZALSALIO_005_001_RetShopInfo shop = new ZALSALIO.p005_ShopOp.ZALSALIO_005_001_RetShopInfo();
            shop.setShopType((int)EWCGShopType.SUMMON);
            shop.setRemainsec(3600);
            shop.addGoodsList(goods);
            Assert.True(GameStart.receive(shop));
            // The goods' box (its quality's, white) shows the count of the summon's fixed item, 10 chips
            System.Func<UnityEngine.Transform, string> boxCount = _parent => Assert.Single(_parent.GetComponentsInChildren<WCGGGUIMonoBoxSubPrefab>()).txtFixItemCount.text;
            Assert.True(GameStart.runUntil(() => 1 == WCGGGUIWndSummonShopBar.instance.wnd.boxShopGrid.itemContainer.GetComponentsInChildren<WCGGGUIMonoBoxSubPrefab>().Length));
            Assert.Equal("x10", boxCount(Assert.Single(WCGGGUIWndSummonShopBar.instance.wnd.boxShopGrid.itemContainer.GetComponentsInChildren<WCGGGUIMonoSummonShopGoodsItem>()).parentBox));
            // Two summons in a row, the second with other counts: each shows its own cards
            foreach (int count in new[] { 1, 2 })
            {
                GameStart.click(Assert.Single(WCGGGUIWndSummonShopBar.instance.wnd.boxShopGrid.itemContainer.GetComponentsInChildren<WCGGGUIMonoSummonShopGoodsItem>()).goodsBtn);
                // Its popup lists the summon's random items, the two cards; buying it asks the server
                Assert.True(GameStart.runUntil(() => WCGGGUIWndShopSummonGoodsBuyBar.instance.isShow));
                WCGGGUIMonoShopSummonGoodsBuyBar popup = WCGGGUIWndShopSummonGoodsBuyBar.instance.wnd;
                Assert.Equal(new[] { "Footman", "Archer" }, System.Array.ConvertAll(popup.randomItemGrid.itemContainer.GetComponentsInChildren<WCGGGUIMonoShopBoxGoodsRandomGridItem>(), _item => _item.itemName.text));
                Assert.False(GameStart.templateShown(popup));
                // and the goods' box with the fixed item's count
                Assert.True(GameStart.runUntil(() => 1 == popup.parentBox.GetComponentsInChildren<WCGGGUIMonoBoxSubPrefab>().Length));
                Assert.Equal("x10", boxCount(popup.parentBox));
                GameStart.click(popup.goodsBtn);
                Assert.True(GameStart.runUntil(() => !WCGGGUIWndShopSummonGoodsBuyBar.instance.isShow));

                // The server's notice of the summon's gained cards: the result loads the summon's book and a card for each
                ZALSALIO.p003_NormalOp.ZALSALIO_003_053_OnGainBoxItemList gained = new ZALSALIO.p003_NormalOp.ZALSALIO_003_053_OnGainBoxItemList();
                gained.setBoxId(301);
                foreach (long uniformId in new long[] { 101, 103 })
                {
                    ZALSALIO_UniformItem item = new ZALSALIO_UniformItem();
                    item.setUniformId(uniformId);
                    item.setCount(count);
                    gained.addItemList(item);
                }
                Assert.True(GameStart.receive(gained));
                Assert.True(GameStart.runUntil(() => WCGGGUIWndSummonOpen.instance.isShow));
                WCGGGUIMonoSummonOpen open = WCGGGUIWndSummonOpen.instance.wnd;
                Assert.NotNull(open.parentBook.GetComponentInChildren<WCGGGUIMonoSummonOpenBook>());
                Assert.True(open.btnSkipOpenBook.activeSelf);
                // Skipping the book's opening flies the two cards to the two places of a two card result
                GameStart.click(open.btnSkipOpenBook);
                Assert.True(GameStart.runUntil(() => open.goOpenTip.activeSelf));
                Assert.False(open.btnSkipOpenBook.activeSelf);
                WCGGGUIMonoSummonOpenCard[] cards = open.parentCard.GetComponentsInChildren<WCGGGUIMonoSummonOpenCard>();
                Assert.Equal(2, cards.Length);
                Assert.All(cards, _card => Assert.Equal("x" + count, _card.txtNum.text));
                // Each card turned, the close button shows and leads back to the shop
                foreach (WCGGGUIMonoSummonOpenCard card in cards)
                {
                    GameStart.click(card.btnTurn);
                }
                Assert.True(GameStart.runUntil(() => open.btnClose.activeSelf));
                GameStart.click(open.btnClose);
                Assert.True(GameStart.runUntil(() => !WCGGGUIWndSummonOpen.instance.isShow && WCGGGUIWndSummonShopBar.instance.isShow));
            }

            // A summon's chip that completes card 101 (no chip held before): its turn shows the card's first unlock with its
            // body and its skill window filled (a card of no hero: no active skill; no talent row's template), whose close turns the card
            ZALSALIO.p003_NormalOp.ZALSALIO_003_053_OnGainBoxItemList chip = new ZALSALIO.p003_NormalOp.ZALSALIO_003_053_OnGainBoxItemList();
            chip.setBoxId(301);
            ZALSALIO_UniformItem chipItem = new ZALSALIO_UniformItem();
            chipItem.setUniformId(1101);
            chipItem.setCount(1);
            chip.addItemList(chipItem);
            Assert.True(GameStart.receive(chip));
            Assert.True(GameStart.runUntil(() => WCGGGUIWndSummonOpen.instance.isShow));
            WCGGGUIMonoSummonOpen reveal = WCGGGUIWndSummonOpen.instance.wnd;
            GameStart.click(reveal.btnSkipOpenBook);
            Assert.True(GameStart.runUntil(() => reveal.goOpenTip.activeSelf));
            GameStart.click(Assert.Single(reveal.parentCard.GetComponentsInChildren<WCGGGUIMonoSummonOpenCard>()).btnTurn);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndCardFirstUnlockSkillInfo.instance.isShow && null != WCGGGUIWndCardFirstUnlock.instance.wnd.actorBodyPos.GetComponentInChildren<WCGGGUIMonoBodyActorItem>()));
            Assert.False(WCGGGUIWndCardFirstUnlockSkillInfo.instance.wnd.activeSkill.activeSelf || GameStart.templateShown(WCGGGUIWndCardFirstUnlockSkillInfo.instance.wnd));
            GameStart.click(WCGGGUIWndCardFirstUnlock.instance.wnd.btnClose);
            Assert.True(GameStart.runUntil(() => reveal.btnClose.activeSelf));
            GameStart.click(reveal.btnClose);
            Assert.True(GameStart.runUntil(() => !WCGGGUIWndSummonOpen.instance.isShow && WCGGGUIWndSummonShopBar.instance.isShow));

            WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
            WCGGGUIAddSceneShop.instance.quitScene();
        }
    }
}
