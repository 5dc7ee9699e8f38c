/*
 * Handles C_D_TASK_GO by finding the first task with the effect's task ID. If the main stage
 * allows entering that task's go_to view, it hides the daily task window and queues a main-screen
 * node for that view.
 */
using UnityEngine;
///////////////////////////////////////////////////////改了这里要去WCGGSMsgDecoder里改msg里的getMsg才能匹配得上
using gc_001 = ZALSALIO.p001_BasicOp;
///////////////////////////////////////////////////////改了这里要去WCGGSMsgDecoder里改msg里的getMsg才能匹配得上

public class TutorialEffClientDailyTaskGoToDeal : WCGTutorialEffectDealer
{
    public override EWCGTutorialEffectType effectType
    {
        get
        {
            return EWCGTutorialEffectType.C_D_TASK_GO;
        }
    }

    public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, WCGPlayerVariableVarInfo _varVariableInfo, long _timeline)
    {
        WCGTutorialEffectTaskGoTo effectInfo = _effectInfo as WCGTutorialEffectTaskGoTo;
        WCGTaskInfo task = WCGSingleton<WCGTaskMgr>.instance.getFirstTaskByTaskId(effectInfo.taskId);
        // When no task matches, nothing happens.
        if (null == task)
        {
            return;
        }

        // If the view can't be entered, the daily task window stays open.
        if (true == WCGGStageMain.instance.judgeViewEnterEnable(task.refData.go_to))
        {
            WCGGGUIWndDailyTask.instance.hideWnd();
            WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIWndQueueMainReuseNode(task.refData.go_to));
        }
    }
}
