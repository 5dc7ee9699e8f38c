using Common;
using Xunit;
using ZALSALIO.p012_TaskOp;
using ZALSALIO.p016_ActivityOp;
using ZALSALIO.p020_GrowthOp;

namespace Tests.Jobs
{
    /// <summary>
    /// Daily tasks: the daily task scene (what the main scene's task view shows) opens the
    /// daily task window; the server's task list is kept by the task manager and shown as task items. A task's and a growth node's go button open the qualifying screen.
    /// </summary>
    [Collection("ALMonoTaskMgr")]
    public class TasksTests
    {
        [Fact]
        public void DailyTasksShowTheListTheServerSends()
        {
            GameStart.login("tasks_tester", "secret");
            // The login's own task list comes before the battle state that enters the main scene
            Assert.True(GameStart.runUntil(() => WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID == WCGGSClientListener.instance.UID && WCGGUISceneMain.instance.isInited));
            ZALSALIO_TaskInfo task = new ZALSALIO_TaskInfo();
            task.setInstanceId(11);
            task.setTaskRefId(7001);
            task.setCurCounter(5);
            ZALSALIO_012_001_RetTaskList list = new ZALSALIO_012_001_RetTaskList();
            list.setReaminSec(3600);
            list.getTaskInfos().Add(task);
            // A task that the config does not hold is left out
            ZALSALIO_TaskInfo unknown = new ZALSALIO_TaskInfo();
            unknown.setInstanceId(12);
            unknown.setTaskRefId(9999);
            list.getTaskInfos().Add(unknown);
            ZALSALIO_012_003_RetTaskActiveBoxInfo box = new ZALSALIO_012_003_RetTaskActiveBoxInfo();
            box.setReaminWeekSec(3600);
            // The day's active score reaches the first box's 20
            ZALSALIO_012_011_OnUpdateTaskActiveScore score = new ZALSALIO_012_011_OnUpdateTaskActiveScore();
            score.setDayActive(20);
            score.setWeekActive(20);
            // What the server sends after the login, before the player opens the tasks
            Assert.True(GameStart.receive(list));
            Assert.True(GameStart.receive(score));
            Assert.True(GameStart.receive(box));

            // The right bar's task button
            Assert.True(GameStart.runUntil(() => WCGGGUIWndMainRightBar.instance.isShow));
            GameStart.click(WCGGGUIWndMainRightBar.instance.wnd.btnTask);
            try
            {
                Assert.True(GameStart.runUntil(() => WCGGGUIWndDailyTask.instance.isShow));
                Assert.Equal(EWCGTaskState.REACH, WCGSingleton<WCGTaskMgr>.instance.getTaskByInstanceId(11).state);
                Assert.Equal(1, WCGSingleton<WCGTaskMgr>.instance.taskCount);
                // The new task button's red badge is not shown (nothing counts for it)
                Assert.False(WCGGGUIWndDailyTask.instance.wnd.monoNewTaskRedTip.gameObject.activeInHierarchy);
                WCGGGUIMonoTaskItem item = Assert.Single(WCGGGUIWndDailyTask.instance.wnd.GetComponentsInChildren<WCGGGUIMonoTaskItem>(),
                    _item => "Win Games" == _item.txtTaskName.text);
                Assert.Equal("3/3", item.txtProgress.text);
                // Its reward cell: the task's 10 active points
                Assert.Equal("x10", item.monoRewardItemGrid.itemContainer.GetComponentInChildren<WCGGGUIMonoTaskRewardItem>().monoItem.txtNum.text);
                // No template stands shown: only the task's item and its one reward cell
                Assert.False(GameStart.templateShown(WCGGGUIWndDailyTask.instance.wnd, "particlePrefab"));
                Assert.Equal(1, item.monoRewardItemGrid.itemContainer.transform.childCount);
                // A second task, unfinished: while the one free swap remains, its replace asks and sends the swap; that swap counted by the server, it opens the price window of the first paid one
                ZALSALIO_TaskInfo open = new ZALSALIO_TaskInfo();
                open.setInstanceId(13);
                open.setTaskRefId(7001);
                open.setCurCounter(1);
                list.getTaskInfos().Add(open);
                Assert.True(GameStart.receive(list));
                WCGGGUIMonoTaskItem unfinished = Assert.Single(WCGGGUIWndDailyTask.instance.wnd.GetComponentsInChildren<WCGGGUIMonoTaskItem>(), _item => "1/3" == _item.txtProgress.text);
                Assert.Equal("Free changes: 1", WCGGGUIWndDailyTask.instance.wnd.txtFreeChangeTaskTimes.text);
                GameStart.click(unfinished.btnReplace);
                Assert.True(GameStart.runUntil(() => WCGSingleton<WCGPGUIWndMes_TwoBtn>.instance.isShow));
                Assert.Equal("Replace this task?", WCGSingleton<WCGPGUIWndMes_TwoBtn>.instance.wnd.textLabel.text);
                GameStart.click(WCGSingleton<WCGPGUIWndMes_TwoBtn>.instance.wnd.rightBtn);
                Assert.Equal(13, MatchTests.lastSent<OBLANOR.p012_TaskOp.OBLANOR_012_005_ReqSwitchTask>().getInstanceId());
                Assert.True(GameStart.receive(ShopJobTests._paramUpdate(EWCGPlayerParam.TASK_SWITCH_NUM, 1)));
                GameStart.click(unfinished.btnReplace);
                Assert.True(GameStart.runUntil(() => WCGGGUIWndTaskReplaceTimesCheck.instance.isShow));
                Assert.Equal("Replace the task for 10 gems?", WCGGGUIWndTaskReplaceTimesCheck.instance.wnd.textLabel.text);
                WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();

                // The active box is ready to open: it looks ready, not unreached nor received
                WCGGGUIMonoTaskActiveBoxItem activeBox = WCGGGUIWndDailyTask.instance.wnd.monoTaskActive.monoActiveBox;
                Assert.True(activeBox.reachStateShow[0].activeSelf);
                Assert.False(activeBox.unReachStateShow[0].activeSelf || activeBox.goReceivedMark.activeSelf);
                // Opened, the server's next box (50) is not reached
                GameStart.click(activeBox.btnSelect);
                MatchTests.lastSent<OBLANOR.p012_TaskOp.OBLANOR_012_004_ReqPickUpTaskActiveBoxPrize>();
                ZALSALIO_012_004_RetPickUpTaskActiveBoxPrize prize = new ZALSALIO_012_004_RetPickUpTaskActiveBoxPrize();
                prize.setBoxId(1);
                Assert.True(GameStart.receive(prize));
                box.setFetchedNum(1);
                Assert.True(GameStart.receive(box));
                Assert.Equal("50", activeBox.txtNeedScore.text);
                Assert.True(activeBox.unReachStateShow[0].activeSelf);
                Assert.False(activeBox.reachStateShow[0].activeSelf || activeBox.goReceivedMark.activeSelf);
                // Past the table's two boxes (20, 50) the box goes on by the last step: the third taken, at a score of 60 it needs 80, 30 over the box before, and the table's last box still needs 50
                score.setDayActive(60);
                Assert.True(GameStart.receive(score));
                box.setFetchedNum(3);
                Assert.True(GameStart.receive(box));
                Assert.Equal("80", activeBox.txtNeedScore.text);
                Assert.Equal("10/30", WCGGGUIWndDailyTask.instance.wnd.monoTaskActive.txtActiveProgerss.text);
                score.setDayActive(20);
                Assert.True(GameStart.receive(score));
                box.setFetchedNum(1);
                Assert.True(GameStart.receive(box));
                Assert.Equal("50", activeBox.txtNeedScore.text);
                // Clicked, the unreached box shows its detail: its rewards and no template
                GameStart.click(activeBox.btnSelect);
                Assert.True(GameStart.runUntil(() => WCGGGUIWndBoxDetail.instance.isShow));
                Assert.Equal(WCGSingleton<WCGTaskMgr>.instance.activeBox.itemList.Count, WCGGGUIWndBoxDetail.instance.wnd.monoRewardGrid.itemContainer.transform.childCount);
                Assert.False(GameStart.templateShown(WCGGGUIWndBoxDetail.instance.wnd));

                // The detail closed and the day's countdown over, the new task button (daily tasks open) shows and asks for a new task, under the most tasks held
                GameStart.click(WCGGGUIWndBoxDetail.instance.wnd.btnClose);
                Assert.True(GameStart.runUntil(() => WCGGGUIWndDailyTask.instance.isShow));
                list.setReaminSec(0);
                Assert.True(GameStart.receive(list));
                Assert.True(WCGGGUIWndDailyTask.instance.wnd.btnGetNewTask.activeInHierarchy);
                GameStart.click(WCGGGUIWndDailyTask.instance.wnd.btnGetNewTask);
                MatchTests.lastSent<OBLANOR.p012_TaskOp.OBLANOR_012_007_ReqRefreshTask>();
                Assert.NotEqual("You have the most daily tasks you can hold.", WCGGGUIWndCenterTips.instance.wnd.txtInfoObj.text.text);
                // The unfinished task's go button opens the view its goal is played in, the qualifying screen
                GameStart.click(Assert.Single(WCGGGUIWndDailyTask.instance.wnd.GetComponentsInChildren<WCGGGUIMonoTaskItem>(), _item => "1/3" == _item.txtProgress.text).btnGoTo);
                Assert.True(GameStart.runUntil(() => WCGGGUIWndQualifying.instance.isShow));
            }
            finally
            {
                WCGGGUIAddSceneDailyTask.instance.quitScene();
            }
        }

        [Fact]
        public void AchievementTheServerCountsDoneWaitsForItsRewardInTheAchievementWindow()
        {
            GameStart.login("achieve_tester", "secret");
            Assert.True(GameStart.runUntil(() => WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID == WCGGSClientListener.instance.UID));
            Common_AchieveInfo info = new Common_AchieveInfo();
            info.setAchieveId(401);
            info.setCurStep(1);
            ZALSALIO_016_011_RetAchieveData data = new ZALSALIO_016_011_RetAchieveData();
            data.addAchieveInfoList(info);
            Assert.True(GameStart.receive(data));
            // The server's growth info of a new player: the first stage, its reward not taken
            WCGGrowUpProgressMgr growth = WCGSingleton<WCGGrowUpProgressMgr>.instance;
            Assert.True(GameStart.runUntil(() => null != growth.CurProgressInfo && !growth.CurProgressInfo.IsFetched));
            Assert.Equal(1, WCGSingleton<WCGAchieveMgr>.instance.getAchievementRedTipNum());

            // The left bar's growth button opens the growth view; its achievement tab the achievements
            Assert.True(GameStart.runUntil(() => WCGGGUIWndMainLeftBar.instance.isShow));
            GameStart.click(WCGGGUIWndMainLeftBar.instance.wnd.btnAchievement);
            try
            {
                Assert.True(GameStart.runUntil(() => WCGGGUIWndGrowUpAndAchieve.instance.isShow && WCGGGUIWndGrowUpProgress.instance.isShow));
                GameStart.click(WCGGGUIWndGrowUpAndAchieve.instance.wnd.topTabMonoList.Find(_t => _t.topBarType == EWCGAchievementTopBarType.ACHIEVEMENT).btnSelect);
                Assert.True(GameStart.runUntil(() => WCGGGUIWndAchieve.instance.isShow && !WCGGGUIWndGrowUpProgress.instance.isShow));
                Assert.Single(WCGGGUIWndAchieve.instance.wnd.GetComponentsInChildren<WCGGGUIMonoAchievementContentItem>(),
                    _item => "First Win" == _item.txtName.text);
                Assert.False(GameStart.templateShown(WCGGGUIWndAchieve.instance.wnd));
                // The category's tab, selected, shows its points: none before the reward is taken
                WCGGGUIMonoAchievementLeftTabItem tab = Assert.Single(WCGGGUIWndAchieve.instance.wnd.monoLeftTabList, _tab => EWCGAchieveType.COMMON == _tab.type);
                Assert.True(tab.tgeSelect.isOn);
                Assert.Equal("0", tab.txtPoint.text);
                // Another category's tab, clicked, is the one selected and shows no row; COMMON's again shows the row
                WCGGGUIMonoAchievementLeftTabItem ne = Assert.Single(WCGGGUIWndAchieve.instance.wnd.monoLeftTabList, _tab => EWCGAchieveType.NE == _tab.type);
                GameStart.click(ne.btnSelect);
                Assert.Same(ne, Assert.Single(WCGGGUIWndAchieve.instance.wnd.monoLeftTabList, _tab => _tab.tgeSelect.isOn));
                Assert.DoesNotContain(WCGGGUIWndAchieve.instance.wnd.GetComponentsInChildren<WCGGGUIMonoAchievementContentItem>(), _item => "First Win" == _item.txtName.text);
                GameStart.click(tab.btnSelect);
                Assert.Single(WCGGGUIWndAchieve.instance.wnd.GetComponentsInChildren<WCGGGUIMonoAchievementContentItem>(), _item => "First Win" == _item.txtName.text);

                // The reward taken
                info.setCurServerDoneState(true);
                ZALSALIO_016_041_OnAchieveDoneInfo done = new ZALSALIO_016_041_OnAchieveDoneInfo();
                done.setNewAchieveInfo(info);
                Assert.True(GameStart.receive(done));
                Assert.Equal(EWCGActivityState.RECEIVE, WCGSingleton<WCGAchieveMgr>.instance.getAchimentInfo(401).CurStepInfo.GetState());
                Assert.Equal(0, WCGSingleton<WCGAchieveMgr>.instance.getAchievementRedTipNum());
                Assert.Equal("10", tab.txtPoint.text);
            }
            finally
            {
                WCGGGUIAddSceneAchieveAndGrowUp.instance.quitScene();
            }
        }

        [Fact]
        public void GrowthNodeTheServerCountsDoneAsksForItsRewardUntilTheServerGivesIt()
        {
            GameStart.login("growth_tester", "secret");
            // The login's own growth comes before the battle state that enters the main scene
            Assert.True(GameStart.runUntil(() => WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID == WCGGSClientListener.instance.UID && WCGGUISceneMain.instance.isInited));
            ZALSALIO_GrowthTaskInfo node = new ZALSALIO_GrowthTaskInfo();
            node.setTaskRefId(1);
            node.setCurCounter(3);
            ZALSALIO_020_001_RetGrowthInfo growth = new ZALSALIO_020_001_RetGrowthInfo();
            growth.setHasTookReward(true);
            growth.addSubTasks(node);
            Assert.True(GameStart.receive(growth));
            Assert.Equal(EWCGTaskState.REACH, WCGSingleton<WCGGrowUpProgressMgr>.instance.CurProgressInfo.NodeList[0].GetState());
            Assert.Equal(1, WCGSingleton<WCGGrowUpProgressMgr>.instance.GetRedTipNum());

            // The left bar's growth button: a node for each level, and the level's task whose fetch asks for its reward
            Assert.True(GameStart.runUntil(() => WCGGGUIWndMainLeftBar.instance.isShow));
            GameStart.click(WCGGGUIWndMainLeftBar.instance.wnd.btnAchievement);
            try
            {
                Assert.True(GameStart.runUntil(() => WCGGGUIWndGrowUpProgress.instance.isShow));
                WCGGGUIMonoGrowUpProgress wnd = WCGGGUIWndGrowUpProgress.instance.wnd;
                Assert.Equal(1, wnd.monoNodeGrid.itemContainer.transform.childCount);
                Assert.False(GameStart.templateShown(wnd, "monoTempList0", "monoTempList1"));
                // The level's go-to panel shows its one function, small, by its name
                Assert.Equal("Daily Tasks", Assert.Single(wnd.monoNodeGrid.itemContainer.GetComponentsInChildren<WCGGGUIMonoGrowUpProgressNodeGoToPanelItem>()).txtName.text);
                WCGGGUIMonoGrowUpProgressTaskItem item = wnd.monoTaskGrid.itemContainer.transform.GetChild(0).GetComponent<WCGGGUIMonoGrowUpProgressTaskItem>();
                Assert.Equal("Build your first team.", item.txtDesc.text);
                Assert.True(item.goFetch.activeSelf);
                GameStart.click(item.goFetch);
                Assert.Equal(1, MatchTests.lastSent<OBLANOR.p020_GrowthOp.OBLANOR_020_003_ReqTakeSubReward>().getSubTaskId());

                node.setHasTookReward(true);
                ZALSALIO_020_050_OnSubTaskUpdated update = new ZALSALIO_020_050_OnSubTaskUpdated();
                update.setSubTask(node);
                Assert.True(GameStart.receive(update));
                Assert.Equal(EWCGTaskState.RECIEVED, WCGSingleton<WCGGrowUpProgressMgr>.instance.CurProgressInfo.NodeList[0].GetState());
                Assert.Equal(0, WCGSingleton<WCGGrowUpProgressMgr>.instance.GetRedTipNum());
                Assert.True(item.goFetched.activeSelf);

                // Handed in under its target, the node shows its go button, which opens the view its goal is played in: the qualifying screen, where a team is made
                node.setCurCounter(1);
                node.setHasTookReward(false);
                Assert.True(GameStart.receive(update));
                GameStart.click(item.goGoTo);
                Assert.True(GameStart.runUntil(() => WCGGGUIWndQualifying.instance.isShow));
            }
            finally
            {
                WCGGGUIAddSceneAchieveAndGrowUp.instance.quitScene();
            }
        }
    }
}
