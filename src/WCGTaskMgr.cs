/*
 * Keeps the client's copy of the player's task list and of the activity-score reward box, filled
 * in from server replies and passed on to the UI as WinMsg messages. Server handlers either
 * rebuild or patch a list of WCGTaskInfo objects. Each object pairs a server record with its
 * reference-table entry and derives a state, progress text and description from the task's
 * counter. The box being worked toward is picked by the fetched count and compared with the
 * ACTIVE_SCORE currency, and it is re-evaluated whenever the resource manager reports a change to
 * that currency. A per-frame UPDATE handler counts the daily refresh timer down against
 * Time.realtimeSinceStartup, while the req methods only build and send outgoing messages.
 */
using UnityEngine;
using System.Collections.Generic;
using ZALSALIO.p012_TaskOp;
using Common;

public class WCGTaskMgr : WCGSingleton<WCGTaskMgr> 
{
    /// <summary>
    /// Subscribes to the resource-change event and to the UPDATE message; clear() removes both
    /// subscriptions, so after clear the manager no longer reacts to score changes or frames.
    /// </summary>
    public WCGTaskMgr()
    {
        _m_lTaskList = new List<WCGTaskInfo>();
        _m_abActiveBox = null;
        _m_pabPreActiveBox = null;
        _m_iFetchedNum = 0;
        _m_lNewTaskList = new List<long>();
        _m_lLeftDailyTaskRemainTime = 0;
        // The countdown starts stopped; only onRetTaskList sets this flag to false and so starts
        // it.
        _m_bIsStopDailyTaskRemainTime = true;
        onRefreshReaminCountDonwEnd = null;
        WCGSingleton<WCGPlayerResourceMgr>.instance.onResourceCountChg += _onResourceCountChg;
        WinMsg.RegisterMsg(WinMsgType.UPDATE, _update);
    }

    public long taskCount
    {
        get { return _m_lTaskList.Count; }
    }

    public WCGTaskBox activeBox
    {
        get { return _m_abActiveBox; }
    }

    public WCGTaskActiveBoxRefObj preActiveBox
    {
        get { return _m_pabPreActiveBox; }
    }

    public List<WCGTaskInfo> taskList
    {
        get { return _m_lTaskList; }
    }

    public int fetchedNum
    {
        get { return _m_iFetchedNum; }
    }

    public long weeklyActiveRemainTime
    {
        get { return _m_lWeeklyActiveRemainTime; }
    }

    public long leftDailyTaskRemainTime
    {
        get { return _m_lLeftDailyTaskRemainTime; }
    }

    /// <summary>
    /// Resets every field to its constructor value, drops the countdown callback and detaches both
    /// subscriptions made in the constructor.
    /// </summary>
    public void clear()
    {
        _m_lTaskList.Clear();
        _m_abActiveBox = null;
        _m_pabPreActiveBox = null;
        _m_iFetchedNum = 0;
        _m_lNewTaskList.Clear();
        _m_lLeftDailyTaskRemainTime = 0;
        _m_bIsStopDailyTaskRemainTime = true;
        onRefreshReaminCountDonwEnd = null;
        WCGSingleton<WCGPlayerResourceMgr>.instance.onResourceCountChg -= _onResourceCountChg;
        WinMsg.UnregisterMsg(WinMsgType.UPDATE, _update);
    }

    /// <summary>
    /// Called on every UPDATE message. While running, it recomputes the visible seconds left as the
    /// deadline minus whole seconds since startup. For example, a deadline of 1000 at realtime
    /// 940.7 gives 1000 - 940 = 60. At zero or below it stops itself and invokes the callback with
    /// 0, so the callback fires once per started countdown.
    /// </summary>
    private void _update(params object[] _objs)
    {
        if (_m_bIsStopDailyTaskRemainTime)
        {
            return;
        }

        _m_lLeftDailyTaskRemainTime = _m_lRefreshTaskRemainTime - ((long)Time.realtimeSinceStartup);
        if (_m_lLeftDailyTaskRemainTime <= 0)
        {
            _m_bIsStopDailyTaskRemainTime = true;
            if (onRefreshReaminCountDonwEnd != null)
            {
                onRefreshReaminCountDonwEnd(0);
            }
            return;
        }
    }

    public void clearNewestTask()
    {
        _m_lNewTaskList.Clear();
    }

    /// <summary>
    /// Only queues a notice when ids are pending. Clearing the pending ids afterwards means each
    /// batch from onAddNewTaskNotice is queued once.
    /// </summary>
    public void tryShowNewTaskNotice()
    {
        if (_m_lNewTaskList.Count == 0)
        {
            return;
        }

        WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIAddQueueNewTaskNoticeNode(_m_lNewTaskList));
        _m_lNewTaskList.Clear();
    }

    // 获取待确认替换
    public WCGTaskInfo getBeConfirmedReplaceTask()
    {
        // Returns the first task, in list order, whose pending replacement id (set through
        // onTaskReplaceRefChged) is positive; returns null when there is none.
        WCGTaskInfo temp = null;
        for (int i = 0; i < _m_lTaskList.Count; ++i )
        {
            temp = _m_lTaskList[i];
            if (temp == null)
            {
                continue;
            }

            if (temp.toReplaceTaskId > 0)
            {
                return temp;
            }
        }

        return null;
    }

    /// <summary>
    /// Turns relative seconds into an absolute deadline on the realtimeSinceStartup clock, with
    /// negative input clamped to 0. For example, 3600 at realtime 120.9 gives a deadline of 3720.
    /// This does not start the countdown.
    /// </summary>
    public void setRemainRefreshTaskRefreshTime(long _remianSec)
    {
        _m_lLeftDailyTaskRemainTime = (_remianSec > 0) ? _remianSec : 0;
        _m_lRefreshTaskRemainTime = _m_lLeftDailyTaskRemainTime + ((long)Time.realtimeSinceStartup);
    }

    /// <summary>
    /// Stops at the first task in REACH state; null entries are skipped.
    /// </summary>
    public bool checkHasReachTask()
    {
        WCGTaskInfo temp = null;
        for (int i = 0; i < _m_lTaskList.Count; ++i)
        {
            temp = _m_lTaskList[i];
            if (temp == null || temp.state != EWCGTaskState.REACH)
            {
                continue;
            }

            return true;
        }

        return false;
    }

    public bool checkHasActiveBoxReward()
    {
        return _m_abActiveBox != null && _m_abActiveBox.state == EWCGTaskState.REACH;
    }

    /// <summary>
    /// Replaces the whole list and starts the countdown. Null records and reference ids missing
    /// from the task table are skipped (the latter are logged), so the list can be shorter than the
    /// message. ON_RET_TASK_INFO_LIST goes out only after the list is complete.
    /// </summary>
    public void onRetTaskList(ZALSALIO_012_001_RetTaskList _msg)
    {
        setRemainRefreshTaskRefreshTime(_msg.getReaminSec());

        _m_bIsStopDailyTaskRemainTime = false;

        _m_lTaskList.Clear();
        ZALSALIO_TaskInfo tempData = null;
        WCGTaskRefObj tempTaskRef = null;
        for (int i = 0; i < _msg.getTaskInfos().Count; i++)
        {
            tempData = _msg.getTaskInfos()[i];
            if (tempData == null)
            {
                continue;
            }

            tempTaskRef = WCGSingleton<WCGRefCoreMgr>.instance.taskMap.getRef(tempData.getTaskRefId());
            if (tempTaskRef == null)
            {
                Debug.LogError("任务数据出错, taskId: " + tempData.getTaskRefId() + " 的任务不存在！");
                continue;
            }

            _m_lTaskList.Add(new WCGTaskInfo(tempData, tempTaskRef));
        }

        WinMsg.SendMsg(WinMsgType.ON_RET_TASK_INFO_LIST);
    }

    /// <summary>
    /// A task the server changed: its counter is updated, or it is added when the list lacks it.
    /// </summary>
    public void onUpdateTask(ZALSALIO_TaskInfo _taskInfo)
    {
        if (_taskInfo == null)
        {
            return;
        }
        // The instance id is the key. An unknown id is added through onNewTaskAdd; a known one
        // gets a counter update, which only sends a message if the counter actually changed.
        if (getTaskByInstanceId(_taskInfo.getInstanceId()) == null)
        {
            onNewTaskAdd(_taskInfo);
            return;
        }
        onTaskCounterChged(_taskInfo.getInstanceId(), _taskInfo.getCurCounter());
    }

    /// <summary>
    /// The day's activity is the ACTIVE_SCORE currency, the week's a player param.
    /// </summary>
    public void onRetUpdateTaskActiveScore(long _dayActive, long _weekActive)
    {
        WCGSingleton<WCGPlayerMgr>.instance.updatePlayerparam((int)EWCGPlayerParam.TASK_WEEK_ACTIVE_SCORE, _weekActive);
        WCGSingleton<WCGPlayerResourceMgr>.instance.setValue(EWCGCurrency.ACTIVE_SCORE, _dayActive);
    }

    /// <summary>
    /// Does not look up the instance id itself; onUpdateTask performs that check before calling it.
    /// A missing reference entry is logged and nothing is added or sent.
    /// </summary>
    public void onNewTaskAdd(ZALSALIO_TaskInfo _taskInfos)
    {
        WCGTaskRefObj tempTaskRef = WCGSingleton<WCGRefCoreMgr>.instance.taskMap.getRef(_taskInfos.getTaskRefId());
        if (tempTaskRef == null)
        {
            Debug.LogError("任务数据出错, taskId: " + _taskInfos.getTaskRefId() + " 的任务不存在！");
            return;
        }

        WCGTaskInfo temp = new WCGTaskInfo(_taskInfos, tempTaskRef);
        _m_lTaskList.Add(temp);

        WinMsg.SendMsg(WinMsgType.ON_NEW_TASK_ADD);
    }

    /// <summary>
    /// Removes the first entry with that instance id. An unknown id does nothing, and no message is
    /// sent either way.
    /// </summary>
    public void onTaskRemoved(long _instanceId)
    {
        WCGTaskInfo temp = getTaskByInstanceId(_instanceId);
        if (temp != null)
        {
            _m_lTaskList.Remove(temp);
        }
    }

    /// <summary>
    /// An unchanged count returns early, without recomputing the box. Otherwise
    /// ON_TASK_ACTIVE_BOX_STATE_CHG from onUpdateActiveBox goes out before
    /// ON_ACTIVE_BOX_FETCH_NUM_CHG.
    /// </summary>
    public void onTaskActiveFetchNumUpdated(int _fetchNum)
    {
        if (_m_iFetchedNum == _fetchNum)
        {
            return;
        }

        _m_iFetchedNum = _fetchNum;
        onUpdateActiveBox();

        WinMsg.SendMsg(WinMsgType.ON_ACTIVE_BOX_FETCH_NUM_CHG);
    }

    public void onTaskCounterChged(long _instanceId, long _counter)
    {
        WCGTaskInfo temp = getTaskByInstanceId(_instanceId);
        if (temp == null)
        {
            return;
        }

        // setCounter returns false for an unchanged counter, so ON_TASK_UPDATE is only sent for
        // real changes and carries the task object.
        if (temp.setCounter(_counter))
        {
            WinMsg.SendMsg(WinMsgType.ON_TASK_UPDATE, temp);
        }
    }

    public void onRetTaskActiveBoxInfo(ZALSALIO_012_003_RetTaskActiveBoxInfo _msg)
    {
        // Stored as an absolute time: remaining seconds plus whole seconds since startup, on the
        // same clock the daily countdown uses.
        _m_lWeeklyActiveRemainTime = _msg.getReaminWeekSec() + ((long)Time.realtimeSinceStartup);
        // Taken unconditionally, so unlike onTaskActiveFetchNumUpdated the box is recomputed and
        // messages are sent even when the count is unchanged.
        _m_iFetchedNum = _msg.getFetchedNum();

        onUpdateActiveBox();
        WinMsg.SendMsg(WinMsgType.ON_RET_TASK_ACTIVE_BOX_INFO);
    }

    public void onTaskReplaceRefChged(long _instanceId, long _toReplaceRefId)
    {
        WCGTaskInfo temp = getTaskByInstanceId(_instanceId);
        if (temp == null)
        {
            return;
        }

        // The return value of setToReplaceTaskId is not checked, so ON_TASK_REPLACE_REF_CHGED is
        // sent even when the id was already set.
        temp.setToReplaceTaskId(_toReplaceRefId);
        WinMsg.SendMsg(WinMsgType.ON_TASK_REPLACE_REF_CHGED, _instanceId);
    }

    public void onRetPickUpTaskActiveBoxPrize(long _boxId, bool _success)
    {

    }

    public void onAddNewTaskNotice(List<long> _taskRefs)
    {
        // Replaces the pending ids rather than appending to them.
        _m_lNewTaskList.Clear();
        _m_lNewTaskList.AddRange(_taskRefs);

        WinMsg.SendMsg(WinMsgType.ON_NEW_TASK_NOTICE);
    }

    /// <summary>
    /// Indexes inside the table return the table's own entry. Past the end, the score is
    /// extrapolated linearly from the gap between the last two entries. For example, with 5 entries
    /// whose last two scores are 100 and 150, index 7 gets 150 + (7 - 5) * 50 = 250. Negative
    /// indexes return null.
    /// </summary>
    public WCGTaskActiveBoxRefObj getActiveBoxRef(int _index)
    {
        if (_index < 0)
        {
            return null;
        }

        int count = WCGSingleton<WCGRefCoreMgr>.instance.activityBoxRefList.Count;
        WCGTaskActiveBoxRefObj refObj = null;
        if(_index < count)
        {
            refObj = WCGSingleton<WCGRefCoreMgr>.instance.activityBoxRefList[_index];
        } else
        {
            int delta = 0;
            // With a single entry the step stays 0, so every index past the end needs the last
            // entry's score.
            if(count >= 2)
            {
                delta = WCGSingleton<WCGRefCoreMgr>.instance.activityBoxRefList[count - 1].need_active_score - WCGSingleton<WCGRefCoreMgr>.instance.activityBoxRefList[count - 2].need_active_score;
            }

            // The extrapolated score is written into a copy of the last table entry, so the table
            // keeps its own score.
            WCGTaskActiveBoxRefObj lastRef = WCGSingleton<WCGRefCoreMgr>.instance.activityBoxRefList[count - 1];
            refObj = new WCGTaskActiveBoxRefObj() { id = lastRef.id, name = lastRef.name, desc = lastRef.desc, desc_args = lastRef.desc_args, reward_id = lastRef.reward_id, icon = lastRef.icon };
            refObj.need_active_score = lastRef.need_active_score + (_index - count) * delta;
        }

        return refObj;
    }

    private void onUpdateActiveBox()
    {
        // The previous box is the entry just below the fetched count; it is null when nothing has
        // been fetched.
        _m_pabPreActiveBox = (_m_iFetchedNum > 0) ? getActiveBoxRef(_m_iFetchedNum - 1): null;
        WCGTaskActiveBoxRefObj currActiveBoxRef = getActiveBoxRef(_m_iFetchedNum);
        // A new box is built on every call, so any state held by the previous box object is
        // discarded.
        _m_abActiveBox = new WCGTaskBox(currActiveBoxRef);
        // For example, with fetched count 2, an ACTIVE_SCORE of 180 and a need of 150 at index 2,
        // the box becomes REACH.
        if(WCGSingleton<WCGPlayerResourceMgr>.instance.getValue(EWCGCurrency.ACTIVE_SCORE) >= currActiveBoxRef.need_active_score)
        {
            _m_abActiveBox.setState(EWCGTaskState.REACH);
        } else
        {
            _m_abActiveBox.setState(EWCGTaskState.UNREACH);
        }

        // Sent on every recompute, whether or not the state changed.
        WinMsg.SendMsg(WinMsgType.ON_TASK_ACTIVE_BOX_STATE_CHG);
    }

    /// <summary>
    /// Counts the tasks whose counter has reached the target; getTaskRedTip adds this count
    /// directly.
    /// </summary>
    public int getFinishTaskNum()
    {
        int result = 0;
        WCGTaskInfo temp = null;
        for(int i = 0; i < _m_lTaskList.Count; ++i)
        {
            temp = _m_lTaskList[i];
            if (temp.state == EWCGTaskState.REACH)
            {
                ++result;
            }
        }

        return result;
    }

    public WCGTaskInfo getTaskByIndex(int _index)
    {
        if (_index < 0 || _index >= _m_lTaskList.Count)
        {
            return null;
        }

        return _m_lTaskList[_index];
    }

    public WCGTaskInfo getTaskByInstanceId(long _instanceId)
    {
        WCGTaskInfo temp = null;
        for(int i = 0; i < _m_lTaskList.Count; ++i)
        {
            temp = _m_lTaskList[i];
            // Returns the first entry matching by instance id, which is unique per task record.
            if (temp.instanceId == _instanceId)
            {
                return temp;
            }
        }

        return null;
    }

    public WCGTaskInfo getFirstTaskByTaskId(long _taskId)
    {
        WCGTaskInfo temp = null;
        for (int i = 0; i < _m_lTaskList.Count; ++i )
        {
            temp = _m_lTaskList[i];
            if (temp == null)
            {
                continue;
            }

            // Matches the reference-table id, which several instances may share; the first one in
            // list order wins.
            if (temp.refData.id == _taskId)
            {
                return temp;
            }
        }

        return null;
    }

    /// <summary>
    /// Like getFirstTaskByTaskId, but only tasks in REACH state qualify.
    /// </summary>
    public WCGTaskInfo getFirstReachTask(long _taskId)
    {
        WCGTaskInfo temp = null;
        for (int i = 0; i < _m_lTaskList.Count; ++i )
        {
            temp = _m_lTaskList[i];
            if (temp == null || temp.state != EWCGTaskState.REACH)
            {
                continue;
            }

            if (temp.refData.id == _taskId)
            {
                return temp;
            }
        }

        return null;
    }

    /// <summary>
    /// Sums 1 when the refresh countdown is at or below zero, plus each REACH task, plus 1 for a
    /// reachable box. For example, an expired timer, 2 reached tasks and a reachable box give 4.
    /// Before any task list arrives, the remaining time is still 0 and counts 1.
    /// </summary>
    public int getTaskRedTip()
    {
        int result = 0;
        if (_m_lLeftDailyTaskRemainTime <= 0)
        {
            result++;
        }

        result += getFinishTaskNum();
        if (_m_abActiveBox != null && _m_abActiveBox.state == EWCGTaskState.REACH)
        {
            result++;
        }

        return result;
    }

    private void _onResourceCountChg(EWCGCurrency _type, long _srcValue, long _nowValue)
    {
        // Other currencies are ignored; only a change in ACTIVE_SCORE re-evaluates the current
        // box.
        if (_type != EWCGCurrency.ACTIVE_SCORE)
        {
            return;
        }

        onUpdateActiveBox();
    }

    // 请求任务列表
    public void reqTaskList()
    {
        WCGGSClientListener.sendMsgByLog(WCGGSWriter_012_TaskOp.make_001_ReqTaskList());
    }

    // 领取任务奖励
    public void reqPickUpTaskPrize(long _instanceId)
    {
        WCGGSClientListener.sendMsgByLog(WCGGSWriter_012_TaskOp.make_002_ReqPickUpTaskPrize(_instanceId));
    }

    // 请求任务活动度宝箱信息
    public void reqTaskActiveBoxInfo()
    {
        WCGGSClientListener.sendMsgByLog(WCGGSWriter_012_TaskOp.make_003_ReqTaskActiveBoxInfo());
    }

    // 领取活动度宝箱奖励
    public void reqPickUpTaskActiveBoxPrize()
    {
        WCGGSClientListener.sendMsgByLog(WCGGSWriter_012_TaskOp.make_004_ReqPickUpTaskActiveBoxPrize());
    }

    // 刷新任务
    public void reqRefreshTask(long _instanceId)
    {
        WCGGSClientListener.sendMsgByLog(WCGGSWriter_012_TaskOp.make_005_ReqRefreshTask(_instanceId));
    }

    // 确认交换
    public void reqConfrimSwitchTask(long _instanceId, bool _isAccept)
    {
        WCGGSClientListener.sendMsgByLog(WCGGSWriter_012_TaskOp.make_006_ReqConfrimSwitchTask(_instanceId, _isAccept));
    }

    // 刷新任务
    public void reqRefreshTask()
    {
        // The overload without arguments builds a different message (007) from the per-instance
        // overload (005).
        WCGGSClientListener.sendMsgByLog(WCGGSWriter_012_TaskOp.make_007_ReqRefreshTask());
    }

    /// <summary>
    /// Invoked with 0 when the daily countdown reaches zero; both the constructor and clear set it
    /// to null.
    /// </summary>
    public System.Action<long> onRefreshReaminCountDonwEnd;
    List<WCGTaskInfo> _m_lTaskList;
    WCGTaskBox _m_abActiveBox;
    WCGTaskActiveBoxRefObj _m_pabPreActiveBox;
    /// <summary>
    /// Used as the index of the current box in getActiveBoxRef, with the previous box one below it.
    /// </summary>
    int _m_iFetchedNum;
    /// <summary>
    /// Reference ids collected by onAddNewTaskNotice and kept until tryShowNewTaskNotice or
    /// clearNewestTask empties the list.
    /// </summary>
    List<long> _m_lNewTaskList;
    //刷新任务倒计时
    long _m_lRefreshTaskRemainTime;
    //累计活动值重置的剩余时间(Unity绝对时间)
    long _m_lWeeklyActiveRemainTime;
    //刷新任务的剩余时间（玩家能看到的）
    long _m_lLeftDailyTaskRemainTime;
    /// <summary>
    /// True while the countdown is not running; _update returns immediately in that case.
    /// </summary>
    bool _m_bIsStopDailyTaskRemainTime;
}

/// <summary>
/// Wraps one server task record together with its reference entry. It caches the derived state,
/// progress text and description, and all three are recomputed whenever the counter changes.
/// </summary>
public class WCGTaskInfo
{
    public WCGTaskInfo (ZALSALIO_TaskInfo _data, WCGTaskRefObj _taskRef)
    {
        _m_lInstanceId = _data.getInstanceId();
        _m_lCounter = _data.getCurCounter();
        _m_trRef = _taskRef;
        _m_lToReplaceTaskId = 0L;

        itemShowList = new List<ItemShowData>();
        // Fills the reward display list from the reference entry's reward id.
        ItemShowData.findItemList(_m_trRef.reward_id, itemShowList);
        ItemShowData temp = null;
        for(int i = 0; i < itemShowList.Count; i++)
        {
            temp = itemShowList[i];
            if(temp == null)
            {
                continue;
            }
            if(temp.getItemType() != EWCGItemType.CURRENCY)
            {
                continue;
            }
            // Adds up every ACTIVE_SCORE currency reward by parsing its display text. For example,
            // entries showing "10" and "5" give 15; text that does not parse as an int is skipped.
            if((int)temp.subId == (int)EWCGCurrency.ACTIVE_SCORE)
            {
                int k = 0;   

                if( int.TryParse(temp.getShowNum(), out k) )
                {
                    _m_iActive_score += k;
                }
            }
        }
        // The title is translated once; the description is rebuilt on each counter change.
        _m_sTitle = WCGSingleton<WCGTextTranslate>.instance.getLanguage(_m_trRef.name);

        _refreshCurrentState();
        _refreshProcessInfo();
        _refreshTaskDesc();
    }

    public long instanceId
    {
        get { return _m_lInstanceId; }
    }

    public EWCGTaskState state
    {
        get { return _m_eState; }
    }

    public string progressInfo
    {
        get { return _m_sProcessInfo; }
    }

    public string desc
    {
        get { return _m_sDesc; }
    }

    public string title
    {
        get { return _m_sTitle; }
    }

    public WCGTaskRefObj refData
    {
        get { return _m_trRef; }
    }

    public int ActiveScore
    {
        get { return _m_iActive_score; }
    }

    public long toReplaceTaskId
    {
        get { return _m_lToReplaceTaskId; }
    }

    /// <summary>
    /// Returns whether the counter changed; onTaskCounterChged uses this to decide whether to send
    /// ON_TASK_UPDATE.
    /// </summary>
    public bool setCounter(long _counter)
    {
        if (_m_lCounter == _counter)
        {
            return false;
        }

        _m_lCounter = _counter;
        _refreshCurrentState();
        _refreshProcessInfo();
        _refreshTaskDesc();
        return true;
    }

    public bool setToReplaceTaskId(long _taskId)
    {
        if (_m_lToReplaceTaskId == _taskId)
        {
            return false;
        }

        _m_lToReplaceTaskId = _taskId;
        return true;
    }

    private void _refreshCurrentState()
    {
        _m_eState = EWCGTaskState.UNREACH;
        // A counter above the target still counts as REACH.
        if (_m_lCounter >= _m_trRef.target_num)
        {
            _m_eState = EWCGTaskState.REACH;
        }
    }

    private void _refreshProcessInfo()
    {
        // The counter is cast to int and then capped at the target. For example, a counter of 12
        // against a target of 10 shows "10/10".
        int lValue = (int)_m_lCounter;
        if (lValue > _m_trRef.target_num)
        {
            lValue = _m_trRef.target_num;
        }
        
        _m_sProcessInfo = string.Format("{0}/{1}", lValue, _m_trRef.target_num);
    }

    private void _refreshTaskDesc()
    {
        // The target number is passed as the argument to the translated description text.
        _m_sDesc = WCGSingleton<WCGTextTranslate>.instance.getLanguage(_m_trRef.desc, _m_trRef.target_num.ToString());
    }

    long _m_lInstanceId;
    long _m_lCounter;
    WCGTaskRefObj _m_trRef;
    long _m_lToReplaceTaskId;
    EWCGTaskState _m_eState;
    string _m_sProcessInfo;
    string _m_sDesc;
    string _m_sTitle;
    int _m_iActive_score;
    public List<ItemShowData> itemShowList;

}

// 任务宝箱
public class WCGTaskBox
{
    /// <summary>
    /// The state starts as UNKNOWN, so the first setState call always reports a change. Reward
    /// items are only looked up when a reference entry is given.
    /// </summary>
    public WCGTaskBox (WCGTaskActiveBoxRefObj _boxRef)
    {
        _m_tabrBoxRef = _boxRef;
        _m_lBoxId = _boxRef.id;
        _m_eState = EWCGTaskState.UNKNOWN;
        _m_lItemList = new List<ItemShowData>();
        if (_m_tabrBoxRef != null)
        {
            ItemShowData.findItemList(_m_tabrBoxRef.reward_id, _m_lItemList);
        }
    }

    public long boxId
    {
        get { return _m_lBoxId; }
    }

    public WCGTaskActiveBoxRefObj boxRef
    {
        get { return _m_tabrBoxRef; }
    }

    public EWCGTaskState state
    {
        get { return _m_eState; }
    }

    public List<ItemShowData> itemList
    {
        get { return _m_lItemList; }
    }

    /// <summary>
    /// Returns whether the state changed.
    /// </summary>
    public bool setState(EWCGTaskState _state)
    {
        if (_m_eState == _state)
        {
            return false;
        }

        _m_eState = _state;
        return true;
    }

    long _m_lBoxId;
    WCGTaskActiveBoxRefObj _m_tabrBoxRef;
    EWCGTaskState _m_eState;
    List<ItemShowData> _m_lItemList;
}
