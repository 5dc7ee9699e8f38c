using Xunit;

namespace Tests.Screens
{
    [Collection("ALMonoTaskMgr")]
    public class AdditionSceneTests
    {
        public AdditionSceneTests()
        {
            // Windows load under the main mono of the camera object that the game starts from.
            GameStart.start();
        }

        [Fact]
        public void RuleSceneShowsItsWindowWithTheTextsAndItsCloseButtonQuitsIt()
        {
            WCGGGUIAddSceneRule.instance.EnterScene("#*rule_title", "#*rule_content");
            GameStart.frames(3);

            Assert.True(WCGGGUIAddSceneRule.instance.isEntered);
            Assert.True(WCGGGUIWndRule.instance.isShow);
            // A key that the language database does not hold shows as itself.
            Assert.Equal("#*rule_title", WCGGGUIWndRule.instance.wnd.txtTitle.text);
            Assert.Equal("#*rule_content", WCGGGUIWndRule.instance.wnd.txtContent.text);

            // The listener added to the close button quits the scene, which discards the window.
            GameStart.click(WCGGGUIWndRule.instance.wnd.btnClose);
            GameStart.frames(1);
            Assert.False(WCGGGUIAddSceneRule.instance.isEntered);
            Assert.Null(WCGGGUIWndRule.instance.wnd);
        }

        [Fact]
        public void GradeRewardSceneIsInitedOnceItsWindowLoadsAndShowsIt()
        {
            bool initRan = false;
            WCGGGUIAddSceneDailyGradeReward.instance.enterScene();
            WCGGGUIAddSceneDailyGradeReward.instance.regInitDelegate(() => initRan = true);
            Assert.True(GameStart.runUntil(() => WCGGGUIAddSceneDailyGradeReward.instance.isInited, 30));
            Assert.True(initRan);
            Assert.True(WCGGGUIWndGradeReward.instance.isShow);

            WCGGGUIAddSceneDailyGradeReward.instance.quitScene();
            Assert.Null(WCGGGUIWndGradeReward.instance.wnd);
        }
    }
}
