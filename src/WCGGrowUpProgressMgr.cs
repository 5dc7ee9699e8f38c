/*
 * Keeps the client's single current growth-progress record in step with server messages and tells
 * listeners when it changes. RetGrowUpInfo and OnGoToNextLevel rebuild the record from the growth
 * table through _makeCurPorgressInfo, while OnSubTaskUpdated and RetTakeReward patch the existing
 * record. Each change fires the matching callback. Requests go out through the client listener,
 * and the replies come back to the Ret methods. GetRedTipNum reads the same record to decide
 * whether a badge shows.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Common;
using ZALSALIO.p020_GrowthOp;
using WCGTutorial;

public class WCGGrowUpProgressMgr : WCGSingleton<WCGGrowUpProgressMgr>
{
    /// <summary>
    /// Null until the first growth-info reply or next-level push builds it; OnSubTaskUpdated and
    /// GetRedTipNum treat null as no progress yet.
    /// </summary>
    private GrowUpProgressInfo _m_curProgressInfo = null;
    /// <summary>
    /// Single-slot callbacks: assigning through a property replaces the previous listener.
    /// </summary>
    private Action _m_acProgressLevelChg = null;
    private Action<bool> _m_acStateChg = null;
    private Action<long> _m_acSubTaskStateChg = null;
    public GrowUpProgressInfo CurProgressInfo
    {
        get
        {
            return this._m_curProgressInfo;
        }
    }
    
    public Action AcProgressLevelChg
    {
        get
        {
            return this._m_acProgressLevelChg;
        }
        set
        {
            this._m_acProgressLevelChg = value;
        }
    }
    
    public Action<bool> AcStateChg
    {
        get
        {
            return this._m_acStateChg;
        }
        set
        {
            this._m_acStateChg = value;
        }
    }
    
    public Action<long> AcSubTaskStateChg
    {
        get
        {
            return this._m_acSubTaskStateChg;
        }
        set
        {
            this._m_acSubTaskStateChg = value;
        }
    }

    public WCGGrowUpProgressMgr()
    {
    }

    public void RetGrowUpInfo(ZALSALIO_020_001_RetGrowthInfo _msg)
    {
        long playerLevel = WCGSingleton<WCGPlayerMgr>.instance.playerInfo[EWCGPlayerParam.LEVEL];
        // A server growth id above the player's level means the track is finished. For example, id
        // 12 with player level 10 builds level 10 as fully complete with its reward taken, and the
        // server's sub-task list is not read.
        if (_msg.getGrowThRefId() > playerLevel)
        {
            this._makeCurPorgressInfoComplete(playerLevel);
        }
        else
        {
            this._makeCurPorgressInfo(_msg.getGrowThRefId(), _msg.getHasTookReward(), _msg.getSubTasks());
        }
    }

    public void ReqTakeReward()
    {
        WCGGSClientListener.sendMsgByLog(WCGGSWriter_020_GrowUpOp.make_002_ReqTakeReward());
    }

    public void RetTakeReward(ZALSALIO_020_002_RetTakeReward _msg)
    {
        this._m_curProgressInfo.SetTakeState(true);
        if (this._m_acStateChg != null) {
            this._m_acStateChg(true);
        }
    }

    public void ReqTaskSubTaskReward(long _taskId)
    {
        WCGGSClientListener.sendMsgByLog(WCGGSWriter_020_GrowUpOp.make_003_ReqTakeSubReward(_taskId));
    }

    public void RetTaskSubTaskReward(ZALSALIO_020_003_RetTakeSubReward _msg)
    {
    }

    public void OnSubTaskUpdated(ZALSALIO_020_050_OnSubTaskUpdated _msg)
    {
        // Sub-task pushes that arrive before any growth info are dropped, since there is no record
        // to patch.
        if (this._m_curProgressInfo == null)
        {
            return;
        }
        ZALSALIO_GrowthTaskInfo task = _msg.getSubTask();
        this._m_curProgressInfo.SetNodeState(task.getTaskRefId(), task.getCurCounter(), task.getHasTookReward());
        if (this._m_acSubTaskStateChg != null) {
            this._m_acSubTaskStateChg(task.getTaskRefId());
        }
    }

    public void OnGoToNextLevel(ZALSALIO_020_051_OnGrouthNextStep _msg)
    {
        // The listener fires even when the table lookup failed, in which case the previous record
        // is still current.
        this._makeCurPorgressInfo(_msg.getGrowThRefId(), _msg.getHasTookReward(), _msg.getSubTasks());
        if (this._m_acProgressLevelChg != null)
        {
            this._m_acProgressLevelChg();
        }
    }

    private void _makeCurPorgressInfo(long _level, bool _hasTookReward, List<ZALSALIO_GrowthTaskInfo> subTasks)
    {
        WCGGrowUpProgressRefObj refObj = WCGSingleton<WCGRefCoreMgr>.instance.growUpProgressMap.getRef(_level);
        // A missing table row logs the id and returns, leaving the previous record in place.
        if (refObj == null)
        {
            Debug.LogError("成长历程表配置有误，历程id：" + _level);
            return;
        }
        this._m_curProgressInfo = new GrowUpProgressInfo(refObj);
        this._m_curProgressInfo.SetTakeState(_hasTookReward);
        // Server sub-tasks are applied by task ref id after the reward flag, so each listed task
        // overwrites its node's counter and reward state.
        for (int i = 0; i < subTasks.Count; i++)
        {
            this._m_curProgressInfo.SetNodeState(subTasks[i].getTaskRefId(), subTasks[i].getCurCounter(), subTasks[i].getHasTookReward());
        }
    }
    
    private void _makeCurPorgressInfoComplete(long _level)
    {
        WCGGrowUpProgressRefObj refObj = WCGSingleton<WCGRefCoreMgr>.instance.growUpProgressMap.getRef(_level);
        if (refObj == null)
        {
            Debug.LogError("成长历程表配置有误，历程id：" + _level);
            return;
        }
        this._m_curProgressInfo = new GrowUpProgressInfo(refObj);
        this._m_curProgressInfo.SetTakeState(true);
        this._m_curProgressInfo.SetAllComplete();
    }

    /// <summary>
    /// Returns 0 or 1 as a badge count. It returns 1 when the stage reward is not yet fetched, or
    /// when any non-null node is in REACH state.
    /// </summary>
    public int GetRedTipNum()
    {
        if (this._m_curProgressInfo == null) {
            return 0;
        }
        if (!this._m_curProgressInfo.IsFetched) {
            return 1;
        }
        if(this._m_curProgressInfo.NodeList == null) {
            return 0;
        }
        for (int i = 0; i < this._m_curProgressInfo.NodeList.Count; i++) {
            if (this._m_curProgressInfo.NodeList[i] != null && this._m_curProgressInfo.NodeList[i].GetState() == EWCGTaskState.REACH) {
                return 1;
            }
        }
        return 0;
    }
}
