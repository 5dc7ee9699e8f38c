/*
 * Checks two things about the shop overlay. Showing it opens the shop window under the overlay's
 * serial id, along with the asked shop's bar. A switch queued after a hide is dropped because the
 * serial no longer matches. The second test checks that readRectDealer maps each tutorial rect
 * string to its dealer type.
 */
using Xunit;

namespace Tests.Shop
{
    [Collection("ALMonoTaskMgr")]
    public class ShopTests
    {
        public ShopTests()
        {
            // Windows load under the main mono of the camera object that the game starts from.
            GameStart.start();
        }

        [Fact]
        public void ShopOverlayShowsTheAskedShopsBarAndDropsASwitchMadeAfterItHides()
        {
            WCGGGUIAddSceneShop.instance.showScene(EWCGShopType.RECHARGE);
            // Showing the windows takes frames, so the test advances three before checking.
            GameStart.frames(3);

            Assert.True(WCGGGUIWndShop.instance.isShow);
            // The window carries the serial of the show that opened it, and later requests are
            // compared against this serial.
            Assert.Equal(WCGGGUIAddSceneShop.instance.showSerializedId, WCGGGUIWndShop.instance.showSerializeId);
            Assert.True(WCGGGUIWndRechargeShopBar.instance.isShow);

            // A switch asked before the hide but run after it finds another serial and shows nothing.
            WCGGGUIAddSceneShop.instance.hideScene(null);
            WCGGGUIAddSceneShop.instance.switchShopView(EWCGShopType.RECHARGE);
            GameStart.frames(2);
            Assert.False(WCGGGUIWndShop.instance.isShow);
            Assert.False(WCGGGUIWndRechargeShopBar.instance.isShow);
            WCGGGUIAddSceneShop.instance.quitScene();
        }

        [Fact]
        public void TutorialRectsOfTheShopAndOtherScreensAreReadFromTheirTypeNames()
        {
            // Each string is a type name, a colon and an argument; only the dealer type chosen is
            // checked.
            Assert.IsType<WCGTutorialNoticeShopTabRectDealer>(_AWCGTutorialNoticeRectDealer.readRectDealer("shop_tab_rect:gem"));
            Assert.IsType<WCGTutorialNoticeCardAtlasCardRectDealer>(_AWCGTutorialNoticeRectDealer.readRectDealer("ATLAS_CARD_RECT:1001"));
            Assert.IsType<WCGTutorialNoticeDailyTaskItemRectDealer>(_AWCGTutorialNoticeRectDealer.readRectDealer("DAILY_TASK_RECT:7"));
            Assert.IsType<WCGTutorialNoticeMainLeftBarRectDealer>(_AWCGTutorialNoticeRectDealer.readRectDealer("MAIN_LEFT_RECT:card"));
            Assert.IsType<WCGTutorialNoticeTeamCardRectDealer>(_AWCGTutorialNoticeRectDealer.readRectDealer("TEAM_CARD_RECT:1001"));
        }
    }
}
