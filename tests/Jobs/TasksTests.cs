using Common;
using Xunit;
using ZALSALIO.p012_TaskOp;

namespace Tests.Jobs
{
    /// <summary>
    /// Daily tasks (job 19): the daily task scene (what the main scene's task view shows) opens the
    /// daily task window; the server's task list is kept by the task manager and shown as task items.
    /// </summary>
    [Collection("ALMonoTaskMgr")]
    public class TasksTests
    {
        [Fact]
        public void DailyTasksShowTheListTheServerSends()
        {
            GameStart.login("tasks_tester", "secret");
            Assert.True(GameStart.runUntil(() => WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID == WCGGSClientListener.instance.UID));
            ZALSALIO_TaskInfo task = new ZALSALIO_TaskInfo();
            task.setInstanceId(11);
            task.setTaskRefId(7001);
            task.setCurCounter(5);
            ZALSALIO_012_001_RetTaskList list = new ZALSALIO_012_001_RetTaskList();
            list.setReaminSec(3600);
            list.getTaskInfos().Add(task);
            ZALSALIO_012_003_RetTaskActiveBoxInfo box = new ZALSALIO_012_003_RetTaskActiveBoxInfo();
            box.setReaminWeekSec(3600);
            // What the server sends after the login, before the player opens the tasks
            Assert.True(GameStart.receive(list));
            Assert.True(GameStart.receive(box));

            WCGGGUIAddSceneDailyTask.instance.showScene();
            try
            {
                Assert.True(GameStart.runUntil(() => WCGGGUIWndDailyTask.instance.isShow));
                Assert.Equal(EWCGTaskState.REACH, WCGSingleton<WCGTaskMgr>.instance.getTaskByInstanceId(11).state);
                WCGGGUIMonoTaskItem item = Assert.Single(WCGGGUIWndDailyTask.instance.wnd.GetComponentsInChildren<WCGGGUIMonoTaskItem>(),
                    _item => "#*task_win_games" == _item.txtTaskName.text);
                Assert.Equal("3/3", item.txtProgress.text);
            }
            finally
            {
                WCGGGUIAddSceneDailyTask.instance.quitScene();
            }
        }
    }
}
