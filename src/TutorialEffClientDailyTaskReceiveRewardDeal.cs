/*
 * Handles C_D_TASK_RECEIVE by walking every task ID in the effect's list and asking the task
 * manager to pick up the prize of the first reached task for each ID.
 */
using UnityEngine;
///////////////////////////////////////////////////////改了这里要去WCGGSMsgDecoder里改msg里的getMsg才能匹配得上
using gc_001 = ZALSALIO.p001_BasicOp;
///////////////////////////////////////////////////////改了这里要去WCGGSMsgDecoder里改msg里的getMsg才能匹配得上

public class TutorialEffClientDailyTaskReceiveRewardDeal : WCGTutorialEffectDealer
{
    public override EWCGTutorialEffectType effectType
    {
        get
        {
            return EWCGTutorialEffectType.C_D_TASK_RECEIVE;
        }
    }

    public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, WCGPlayerVariableVarInfo _varVariableInfo, long _timeline)
    {
        WCGTutorialEffectDailyTaskReceive effectInfo = _effectInfo as WCGTutorialEffectDailyTaskReceive;
        WCGTaskInfo task = null;
		for(int i =0; i < effectInfo.taskIdList.Count; i++){
			task = WCGSingleton<WCGTaskMgr>.instance.getFirstReachTask(effectInfo.taskIdList[i]);
	        // An ID with no reached task is skipped so that later IDs still get a request. An
	        // empty list sends nothing.
	        if (null == task)
	        {
	            continue;
	        }
	        WCGSingleton<WCGTaskMgr>.instance.reqPickUpTaskPrize(task.instanceId);
		}
    }
}
