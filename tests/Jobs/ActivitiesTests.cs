using Common;
using UnityEngine;
using Xunit;
using ZALSALIO.p016_ActivityOp;

namespace Tests.Jobs
{
    /// <summary>
    /// Activities: the activities built from their config at the login take the server's
    /// state; a step the server marks done asks for its reward (a red tip) until the server counts
    /// it taken; the activity window's tab shows the activity's page, whose button asks for the reward.
    /// </summary>
    [Collection("ALMonoTaskMgr")]
    public class ActivitiesTests
    {
        private static Common_ActivityInfo _info(int _doneTimes, bool _serverDone)
        {
            Common_ActivityInfo info = new Common_ActivityInfo();
            info.setActivity(301);
            info.setCurStep(1);
            info.setCurStepDoneTime(_doneTimes);
            info.setCurServerDoneState(_serverDone);
            return info;
        }

        [Fact]
        public void ServerDoneStepShowsARedTipUntilItsRewardIsTaken()
        {
            GameStart.login("activities_tester", "secret");
            Assert.True(GameStart.runUntil(() => WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID == WCGGSClientListener.instance.UID));
            WCGActivityMgr mgr = WCGSingleton<WCGActivityMgr>.instance;

            ZALSALIO_016_001_RetActivityData data = new ZALSALIO_016_001_RetActivityData();
            data.addActivityInfoList(_info(0, true));
            Assert.True(GameStart.receive(data));
            Assert.Equal(EWCGActivityState.REACH, mgr.getActivityInfo(301).curStepInfo.state);
            Assert.Equal(1, mgr.getActivityRedTipNum());

            // The right bar's activity button: the activity's tab shows its page, whose button asks for the reward
            Assert.True(GameStart.runUntil(() => WCGGGUIWndMainRightBar.instance.isShow));
            // The activity's dates are checked against the server's time, which a heartbeat's answer gives
            ZALSALIO.p001_BasicOp.ZALSALIO_001_002_HeartPack heart = new ZALSALIO.p001_BasicOp.ZALSALIO_001_002_HeartPack();
            heart.setClientTimeTag(GarvaFen.ALCommon.getNowTimeMill());
            heart.setServerTimeTag(GarvaFen.ALCommon.getNowTimeMill());
            Assert.True(GameStart.receive(heart));
            GameStart.click(WCGGGUIWndMainRightBar.instance.wnd.btnActivity);
            try
            {
                Transform pages = WCGGGUIWndActivityWnd.instance.wnd.activityWndParentPos;
                Assert.True(GameStart.runUntil(() => WCGGGUIWndActivityWnd.instance.isShow && 1 == pages.childCount));
                WCGGGUIMonoActivityItemWnd page = pages.GetChild(0).GetComponent<WCGGGUIMonoActivityItemWnd>();
                // Its dates: the activity's join times
                Assert.Equal("01/01/2024 to 12/31/2099", page.txtActivityTime.text);
                // The step's reward: the gems and the potion
                Assert.Equal(2, page.taskRewardGrid.itemContainer.transform.childCount);
                Assert.False(GameStart.templateShown(WCGGGUIWndActivityWnd.instance.wnd));
                Assert.True(page.canGetReward[0].activeSelf);
                GameStart.click(page.getRewardBtn);
                Assert.Equal(301, MatchTests.lastSent<OBLANOR.p016_ActivityOp.OBLANOR_016_003_ReqActivityDone>().getActivityId());
                // A refusal's message reads its text
                ZALSALIO_016_003_RetActivityDone refused = new ZALSALIO_016_003_RetActivityDone();
                refused.setErrCode((int)EWCGErrorType.BATTLE_SYS_NOTOPEN);
                Assert.True(GameStart.receive(refused));
                Assert.True(GameStart.runUntil(() => WCGSingleton<WCGPGUIWndMes_OneBtn>.instance.isShow, 20));
                Assert.Equal("This event is not open now.", WCGSingleton<WCGPGUIWndMes_OneBtn>.instance.wnd.textLabel.text);
                GameStart.click(WCGSingleton<WCGPGUIWndMes_OneBtn>.instance.wnd.btn);

                ZALSALIO_016_031_OnActivityDoneInfo done = new ZALSALIO_016_031_OnActivityDoneInfo();
                done.setNewActivityInfo(_info(1, false));
                Assert.True(GameStart.receive(done));
                Assert.Equal(EWCGActivityState.RECEIVE, mgr.getActivityInfo(301).curStepInfo.state);
                Assert.Equal(0, mgr.getActivityRedTipNum());
                Assert.True(page.gotRewardDone[0].activeSelf);
                Assert.False(page.canGetReward[0].activeSelf);
            }
            finally
            {
                WCGGGUIAddSceneActivity.instance.quitScene();
            }
        }
    }
}
