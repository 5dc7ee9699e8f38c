/*
 * Marks this task finished once the task manager reports another task, whose ID is the whole
 * parameter string, as COMPELETE at the checked timeline. Progress is a single step: CurStep is 1
 * once done and 0 before. The done flag is saved to and restored from a task target as a two-byte
 * short, where 1 means done.
 */
using UnityEngine;
using ZALSALIO.p010_BattleOp;

/// <summary>
/// 简单指定任务完成后就算本任务完成
/// </summary>
public class SimpleCompeleteWithTaskIDTask : _AWCGBattleSimpleTaskStatis 
{
	long _m_lBattleTaskID;
	
	public SimpleCompeleteWithTaskIDTask(string _param, WCGBattleTaskMgr _taskMgr):base(_taskMgr)
	{
		// The whole parameter must be a plain long; long.Parse throws on any other text, so a bad
		// config fails construction.
		_m_lBattleTaskID = long.Parse(_param); 
	}
	
	public override long AllStep {
		get {
			return 1;
		}
	}

	public override long CurStep {
		get {
			return IsDone?1:0;
		}
	}

	public override void checkIsDone(long _timeline)
	{
        // This only ever sets done to true, so if the watched task later leaves COMPELETE, this
        // task stays done.
        if (_m_tTaskMgr.getTaskStateWithID(_m_lBattleTaskID, _timeline) == EWCGBattleTaskState.COMPELETE)
        {
            setDoneState(true);
        }
	}
	
	public override EWCGBattleTaskType TaskType {
		get{ return EWCGBattleTaskType.COMPETELE_RETASK; }
	}

	public override void formTaskTargetInfo(ZALSALIO_010_002_Iner_TaskTarget _taskTaeget)
	{
		// Null targets and targets of another task type are ignored, and the current done state is
		// left as it is.
		if (_taskTaeget == null || _taskTaeget.getTargetType() != (int)TaskType){
			return;
        }
       
        ALBasicProtocolPack.ALProtocolBuf buf = new ALBasicProtocolPack.ALProtocolBuf(_taskTaeget.getData());
        short iCompeleteState = buf.getShort();
        // Any stored value other than 1 clears the done state.
        setDoneState(iCompeleteState == 1 ? true : false);
       
	}
	
	public override byte[] toTaskTargetInfo()
    {
         ALBasicProtocolPack.ALProtocolBuf buf = ALBasicProtocolPack.ALProtocolBuf.allocate(2);

        buf.putShort((short)(IsDone ? 1 : 0));
        return buf.getBuf();
	}
}
