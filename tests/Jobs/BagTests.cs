using Common;
using Xunit;
using ZALSALIO.p019_BagItemOp;

namespace Tests.Jobs
{
    /// <summary>
    /// Bag: the items the server sends are kept by the bag manager and shown in the bag
    /// scene's grid; a potion's use asks how many; an update from the server changes the kept and shown count.
    /// </summary>
    [Collection("ALMonoTaskMgr")]
    public class BagTests
    {
        internal static ZALSALIO_BagItemInfo _item(long _id, long _count)
        {
            ZALSALIO_BagItemInfo item = new ZALSALIO_BagItemInfo();
            item.setItemId(_id);
            item.setItemCount(_count);
            return item;
        }

        private static ZALSALIO_019_005_RetRemoveBagItem _removed(long _id)
        {
            ZALSALIO_019_005_RetRemoveBagItem removed = new ZALSALIO_019_005_RetRemoveBagItem();
            removed.setItemId(_id);
            return removed;
        }

        /// <summary>The one bag cell whose item is shown with that name.</summary>
        private static void _shown(string _name)
        {
            Assert.Single(WCGGGUIWndBag.instance.wnd.GetComponentsInChildren<WCGGGUIMonoBagGridItem>(),
                _cell => _cell.item.gameObject.activeInHierarchy && _name == _cell.item.txtName.text);
        }

        [Fact]
        public void BagShowsTheItemsTheServerSendsAndTheirNewCounts()
        {
            GameStart.login("bag_tester", "secret");
            ZALSALIO_019_001_RetBagItemList list = new ZALSALIO_019_001_RetBagItemList();
            list.addBagItemInfoList(_item(2001, 5));
            // An item that the config does not hold is left out
            list.addBagItemInfoList(_item(9999, 1));
            Assert.True(GameStart.runUntil(() => WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID == WCGGSClientListener.instance.UID));
            Assert.True(GameStart.receive(list));
            WCGBagItem kept = Assert.Single(WCGSingleton<WCGBagMgr>.instance.getItemListByType(EWCGBagItemType.NONE));
            Assert.Equal(2001, kept.itemId);

            WCGGGUIAddSceneBag.instance.showScene();
            try
            {
                Assert.True(GameStart.runUntil(() => WCGGGUIWndBag.instance.isShow));
                WCGGGUIMonoBagGridItem shown = Assert.Single(WCGGGUIWndBag.instance.wnd.GetComponentsInChildren<WCGGGUIMonoBagGridItem>(),
                    _cell => "Potion" == _cell.item.txtName.text);
                Assert.Equal("x5", shown.item.txtNum.text);
                Assert.False(GameStart.templateShown(WCGGGUIWndBag.instance.wnd));
                // The detail of the item, selected first
                Assert.Equal("A potion. Use it from the bag.", WCGGGUIWndBagDetailBar.instance.wnd.itemDes.text);
                // Its use asks how many of the 5: the counter's max, then one fewer, and its confirm sends that count
                GameStart.click(WCGGGUIWndBagDetailBar.instance.wnd.useBtn);
                Assert.True(GameStart.runUntil(() => WCGGGUIWndBagPopUseItem.instance.isShow));
                WCGGGUIMonoBagPopCounter counter = WCGGGUIWndBagPopUseItem.instance.wnd.counter;
                GameStart.click(counter.maxBtn);
                GameStart.click(counter.decreaseBtn);
                Assert.Equal("4/5", counter.countInfo.text);
                GameStart.click(WCGGGUIWndBagPopUseItem.instance.wnd.popComm.confirmBtn);
                Assert.Equal(4, MatchTests.lastSent<OBLANOR.p019_BagItemOp.OBLANOR_019_003_ReqBagUseItem>().getItemCount());

                ZALSALIO_019_004_RetUpdateBagItem update = new ZALSALIO_019_004_RetUpdateBagItem();
                update.setBagItemInfo(_item(2001, 1200));
                Assert.True(GameStart.receive(update));
                Assert.Equal(1200, kept.count);
                // More than the cell shows
                Assert.Equal("999+", shown.itemCount.text);

                // A chest added, removed and added again: the cell used again shows its item, as a potion's does after
                // the bag emptied, also when the bag is opened again
                ZALSALIO_019_004_RetUpdateBagItem chest = new ZALSALIO_019_004_RetUpdateBagItem();
                chest.setBagItemInfo(_item(2002, 1));
                Assert.True(GameStart.receive(chest));
                Assert.True(GameStart.receive(_removed(2002)));
                Assert.True(GameStart.receive(chest));
                _shown("Chest");
                Assert.True(GameStart.receive(_removed(2002)));
                Assert.True(GameStart.receive(_removed(2001)));
                update.setBagItemInfo(_item(2001, 5));
                Assert.True(GameStart.receive(update));
                WCGGGUIAddSceneBag.instance.hideScene(null);
                WCGGGUIAddSceneBag.instance.showScene();
                Assert.True(GameStart.runUntil(() => WCGGGUIWndBag.instance.isShow));
                _shown("Potion");
            }
            finally
            {
                WCGGGUIAddSceneBag.instance.quitScene();
            }
        }

        [Fact]
        public void BagCellShowsTheCountAgainWhenItFallsToTheCellsLimit()
        {
            GameStart.login("bag_count_tester", "secret");
            ZALSALIO_019_001_RetBagItemList list = new ZALSALIO_019_001_RetBagItemList();
            list.addBagItemInfoList(_item(2001, 1200));
            Assert.True(GameStart.runUntil(() => WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID == WCGGSClientListener.instance.UID));
            Assert.True(GameStart.receive(list));
            WCGGGUIAddSceneBag.instance.showScene();
            try
            {
                Assert.True(GameStart.runUntil(() => WCGGGUIWndBag.instance.isShow));
                WCGGGUIMonoBagGridItem shown = Assert.Single(WCGGGUIWndBag.instance.wnd.GetComponentsInChildren<WCGGGUIMonoBagGridItem>(),
                    _cell => "Potion" == _cell.item.txtName.text);
                Assert.Equal("999+", shown.itemCount.text);
                // 1195 used elsewhere: the cell shows the 5 left
                ZALSALIO_019_004_RetUpdateBagItem update = new ZALSALIO_019_004_RetUpdateBagItem();
                update.setBagItemInfo(_item(2001, 5));
                Assert.True(GameStart.receive(update));
                Assert.Equal("5", shown.itemCount.text);
            }
            finally
            {
                WCGGGUIAddSceneBag.instance.quitScene();
            }
        }

        [Fact]
        public void UsingAnItemAsksTheServerOnlyWhenItsCostIsPaid()
        {
            GameStart.login("bag_use_tester", "secret");
            // The main screen, which loads the tips' window (a test before may leave the game at the login screen, which lets it go)
            Assert.True(GameStart.runUntil(() => WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID == WCGGSClientListener.instance.UID && WCGGUISceneMain.instance.isInited));
            ZALSALIO_019_001_RetBagItemList list = new ZALSALIO_019_001_RetBagItemList();
            list.addBagItemInfoList(_item(2001, 5));
            list.addBagItemInfoList(_item(2002, 1));
            Assert.True(GameStart.receive(list));
            WCGBagMgr bag = WCGSingleton<WCGBagMgr>.instance;
            // Kept by tab first (props before boxes), then by quality and id, both descending
            Assert.Equal(new long[] { 2001, 2002 }, bag.getItemListByType(EWCGBagItemType.NONE).ConvertAll(_i => _i.itemId));

            bag.useItems(bag.getItemListByType(EWCGBagItemType.PROPS)[0], 2);
            OBLANOR.p019_BagItemOp.OBLANOR_019_003_ReqBagUseItem use = MatchTests.lastSent<OBLANOR.p019_BagItemOp.OBLANOR_019_003_ReqBagUseItem>();
            Assert.Equal(2001, use.getItemId());
            Assert.Equal(2, use.getItemCount());

            // A cost the player cannot pay: its tip, and no request
            bag.useItems(bag.getItemListByType(EWCGBagItemType.BOX)[0], 1);
            Assert.Same(use, MatchTests.lastSent<OBLANOR.p019_BagItemOp.OBLANOR_019_003_ReqBagUseItem>());
            Assert.Equal("Not enough gems to open the chest.", WCGGGUIWndCenterTips.instance.wnd.txtInfoObj.text.text);
        }
    }
}
