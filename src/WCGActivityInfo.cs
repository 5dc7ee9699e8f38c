/*
 * Keeps the client's view of configured activities. WCGActivityMgr builds one WCGActivityInfo per
 * activity config, and each info builds a WCGActivityStepInfo for each leading enabled step.
 * Server data is found by activity id and passed into onUpdataActivity, onSetCounter or
 * setServerState, which move the current step and make steps recompute their state; the manager
 * then sends a window message. Show and join checks are layered: activity config and time windows
 * first, then the current step's own conditions. Step refreshes read back into the owning
 * activity, so the whole step list must exist before any step is refreshed.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class WCGActivityInfo
{
    long _m_lActivityId;
    int _m_iCurStep;
    /// <summary>
    /// Progress counter pushed by the server; a non-zero value overrides each step's own progress
    /// expression.
    /// </summary>
    long _m_lCurCounter;

    /// <summary>
    /// Show window bounds in milliseconds since the Unix epoch, compared inclusively against the
    /// server time tag.
    /// </summary>
    long _m_lStartShowTimeTag;
    long _m_lEndShowTimeTag;

    /// <summary>
    /// Join window bounds in the same unit; joining also requires being inside the show window.
    /// </summary>
    long _m_lStartJoinTimeTag;
    long _m_lEndJoinTimeTag;

    /// <summary>
    /// True when any of the four time strings is empty; then every time check passes and none of
    /// the tags or join dates are set.
    /// </summary>
    bool _m_bIs_ignore_time_cfg;
    /// <summary>
    /// Join window as DateTime values, used only to format the displayed activity period.
    /// </summary>
    DateTime _m_dtStartJoin;
    DateTime _m_dtEndJoin;

    List<WCGActivityStepInfo> _m_lStepList;

    WCGActivityRefObj _m_rActivityRef;
    /// <summary>
    /// Current step's info; stays null when no step was built.
    /// </summary>
    WCGActivityStepInfo _m_asiStepInfo;

    public WCGActivityInfo( WCGActivityRefObj _activityRef )
    {
        _m_lActivityId = _activityRef.id;
        _m_rActivityRef = _activityRef;
        _m_lCurCounter = 0;

        _m_bIs_ignore_time_cfg = string.IsNullOrEmpty(_activityRef.show_time_start) || string.IsNullOrEmpty(_activityRef.show_time_end)
                || string.IsNullOrEmpty(_activityRef.join_time_start) || string.IsNullOrEmpty(_activityRef.join_time_end);

        if (!_m_bIs_ignore_time_cfg)
        {
            // The configured date strings are parsed as local times and turned to UTC, each with its
            // own date's offset, before the epoch is taken off.
            DateTime startDate = new DateTime(1970, 1, 1);
            // Player creation time in seconds, scaled to milliseconds to match the other tags.
            long createTime = WCGSingleton<WCGPlayerMgr>.instance.playerInfo[EWCGPlayerParam.CREATE_TIME] * 1000;
            //展示开始时间:
            if (_activityRef.show_time_start.Equals("-1"))
            {
                // A start of "-1" makes the window relative to the player: it opens at account
                // creation and the end string is read as a whole number of days for _calcuEndTime.
                _m_lStartShowTimeTag = createTime;
                _m_lEndShowTimeTag = _calcuEndTime(_m_lStartShowTimeTag, int.Parse(_activityRef.show_time_end));
            }
            else
            {
                _m_lStartShowTimeTag = (long)Convert.ToDateTime(_activityRef.show_time_start).ToUniversalTime().Subtract(startDate).TotalMilliseconds;
                _m_lEndShowTimeTag = (long)Convert.ToDateTime(_activityRef.show_time_end).ToUniversalTime().Subtract(startDate).TotalMilliseconds;
            }

            // The join window follows the same "-1" rule, independently of the show window.
            if (_activityRef.join_time_start.Equals("-1"))
            {
                _m_lStartJoinTimeTag = createTime;
                _m_lEndJoinTimeTag = _calcuEndTime(_m_lStartJoinTimeTag, int.Parse(_activityRef.join_time_end));
                // Join dates are taken from the computed tags so getActivityTime shows the
                // relative window.
                _m_dtStartJoin = WCGTimeUtil.FromUTC(createTime);
                _m_dtEndJoin = WCGTimeUtil.FromUTC(_m_lEndJoinTimeTag);
            }
            else
            {
                _m_dtStartJoin = Convert.ToDateTime(_activityRef.join_time_start);
                _m_dtEndJoin = Convert.ToDateTime(_activityRef.join_time_end);

                _m_lStartJoinTimeTag = (long)_m_dtStartJoin.ToUniversalTime().Subtract(startDate).TotalMilliseconds;
                _m_lEndJoinTimeTag = (long)_m_dtEndJoin.ToUniversalTime().Subtract(startDate).TotalMilliseconds;
            }
        }

        //初始化步骤信息:
        _m_lStepList = new List<WCGActivityStepInfo>();
        WCGActivityStep stepRef = null;
        for (int i = 0; i < _m_rActivityRef.step_list.Count; i++)
        {
            stepRef = _m_rActivityRef.step_list[i];
            // Steps are taken in config order up to the first null or disabled entry; enabled
            // steps after that are never built.
            if (stepRef == null || !stepRef.is_enable)
            {
                break;
            }
            _m_lStepList.Add(new WCGActivityStepInfo(this, stepRef));
        }

        // With no steps, the current step info stays null and the step number stays 0; _isValid
        // then rejects the activity.
        if (_m_lStepList.Count == 0)
        {
            return;
        }

        // The first built step is current until server data says otherwise.
        _m_asiStepInfo = _m_lStepList[0];
        _m_iCurStep = _m_asiStepInfo.step;

        // Refresh runs only after the full list is built, because each step's refresh calls
        // showBaseCondition, which reads every step's state.
        for (int i = 0; i < _m_lStepList.Count; i++)
        {
            _m_lStepList[i].refreshState();
        }
    }

    public long id
    {
        get { return _m_lActivityId; }
    }
    public int step
    {
        get { return _m_iCurStep; }
    }
    public long counter
    {
        get { return _m_lCurCounter; }
    }
    public int curStepDoneTimes
    {
        get { return _m_asiStepInfo != null ? _m_asiStepInfo.doneTimes : 0; }
    }

    public WCGActivityRefObj activityRef
    {
        get { return _m_rActivityRef; }
    }
    public List<WCGActivityStepInfo> stepList
    {
        get { return _m_lStepList; }
    }
    public WCGActivityStepInfo curStepInfo
    {
        get { return _m_asiStepInfo; }
    }

    /// <summary>
    /// Ends the window at noon on the day after the start day, plus _day more days. Example: a
    /// start at 08:00 leaves 28 hours to the next day's 12:00, so _day = 3 ends at 12:00 four days
    /// after the start day. Day boundaries follow the DateTime that WCGTimeUtil.FromUTC returns.
    /// </summary>
    long _calcuEndTime(long _startTime, int _day)
    {
        DateTime start = WCGTimeUtil.FromUTC(_startTime);
        DateTime end = start.Date.AddDays(1).AddHours(12);

        long residue = (long)end.Subtract(start).TotalMilliseconds;
        return _startTime + residue + _day * 86400000L;
    }

    /// <summary>
    /// Returns the first built step with that number, or null.
    /// </summary>
    WCGActivityStepInfo _getStepInfo( int _step )
    {
        WCGActivityStepInfo stepInfo = null;
        for (int i = 0; i < _m_lStepList.Count; i++)
        {
            stepInfo = _m_lStepList[i];
            if (stepInfo.step == _step)
            {
                return stepInfo;
            }
        }

        return null;
    }

    /// <summary>
    /// Applies a server snapshot. Steps below the server's current step get their full completion
    /// count and a true server flag, so they resolve to RECEIVE. The step equal to it takes the
    /// server's done count and flag and becomes the current step info. The break assumes ascending
    /// step order, and later steps are left untouched. If no step matches, the previous current
    /// step info is kept.
    /// </summary>
    public void onUpdataActivity(Common.Common_ActivityInfo _data)
    {
        _m_iCurStep = _data.getCurStep();
        _m_lCurCounter = _data.getCurCounter();

        WCGActivityStepInfo stepInfo = null;
        for (int i = 0; i < _m_lStepList.Count; i++)
        {
            stepInfo = _m_lStepList[i];
            if (stepInfo.step > _m_iCurStep)
            {
                break;
            }
            
            if (stepInfo.step < _m_iCurStep)
            {
                stepInfo.setStepInfo(stepInfo.stepRef.can_complete_times, true);
                continue;
            }

            stepInfo.setStepInfo(_data.getCurStepDoneTime(), _data.getCurServerDoneState());
            _m_asiStepInfo = stepInfo;
        }
    }

    /// <summary>
    /// Does nothing and returns false when the counter is unchanged. Otherwise it refreshes steps
    /// up to the current one, since the counter feeds their progress.
    /// </summary>
    public bool onSetCounter(long _counter)
    {
        if (_m_lCurCounter == _counter)
        {
            return false;
        }

        _m_lCurCounter = _counter;

        WCGActivityStepInfo stepInfo = null;
        for (int i = 0; i < _m_lStepList.Count; i++)
        {
            stepInfo = _m_lStepList[i];
            if (stepInfo.step > _m_iCurStep)
            {
                break;
            }

            stepInfo.refreshState();
        }

        return true;
    }

    /// <summary>
    /// Applies only when both the step and the done count match the current step, so data for
    /// another round is dropped. Returns true on a match even if the flag was already the same.
    /// </summary>
    public bool setServerState(int _step, int _doneTimes, bool _serverDoneState)
    {
        if (_m_iCurStep == _step && _m_asiStepInfo != null && _m_asiStepInfo.doneTimes == _doneTimes)
        {
            _m_asiStepInfo.setServerState(_serverDoneState);
            return true;
        }

        return false;
    }

    /// <summary>
    /// True when every built step is RECEIVE. Callers reach it only after _isValid has rejected an
    /// empty list.
    /// </summary>
    bool _isAllReceiveReward()
    {
        for (int i = 0; i < _m_lStepList.Count; i++)
        {
            if (_m_lStepList[i].state != EWCGActivityState.RECEIVE)
            {
                return false;
            }
        }

        return true;
    }

    bool _isValid()
    {
        if (_m_rActivityRef == null || !_m_rActivityRef.isEnable())
        {
            return false;
        }

        if (_m_lStepList.Count == 0)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Both bounds are inclusive; with time config ignored it always passes.
    /// </summary>
    bool checkTimeIsShow()
    {
        if (_m_bIs_ignore_time_cfg)
        {
            return true;
        }

        if (WCGFpsAndPingMgr.instance.serverTimeTag < _m_lStartShowTimeTag
            || WCGFpsAndPingMgr.instance.serverTimeTag > _m_lEndShowTimeTag)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Fails whenever the show check fails, even if the join window is open.
    /// </summary>
    bool _checkTimeIsJoin()
    {
        if (!checkTimeIsShow())
        {
            return false;
        }

        if (WCGFpsAndPingMgr.instance.serverTimeTag < _m_lStartJoinTimeTag
            || WCGFpsAndPingMgr.instance.serverTimeTag > _m_lEndJoinTimeTag)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Activity-level show gate: valid config, listed in the activity window, not fully claimed,
    /// and inside the show window. The current step's own conditions are added by isCanShow.
    /// </summary>
    public bool showBaseCondition()
    {
        if (!_isValid())
        {
            return false;
        }

        if (!activityRef.is_in_activity_wnd)
        {
            return false;
        }

        if (_isAllReceiveReward())
        {
            return false;
        }

        if (!checkTimeIsShow())
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Join gate: everything isCanShow needs, including the current step's show conditions, plus
    /// the join window.
    /// </summary>
    public bool joinBaseCondition()
    {
        if (!isCanShow())
        {
            return false;
        }

        if (!_checkTimeIsJoin())
        {
            return false;
        }

        return true;
    }

    public bool isCanShow()
    {
        if (!showBaseCondition())
        {
            return false;
        }

        return _m_asiStepInfo != null ? _m_asiStepInfo.isCanShow() : false;
    }

    /// <summary>
    /// Adds the current step's join condition on top of the activity gate; false when there is no
    /// current step.
    /// </summary>
    public bool isCanJoin()
    {
        if (!joinBaseCondition())
        {
            return false;
        }

        return _m_asiStepInfo != null ? _m_asiStepInfo.isCanJoin() : false;
    }

    public override string ToString()
    {
        string output = _m_asiStepInfo != null ? string.Format("当前的阶段信息: {0}", _m_asiStepInfo.ToString()) : string.Empty;
        return output;
    }

    /// <summary>
    /// True only while the current step is in the REACH state.
    /// </summary>
    public bool isNeedShowRedTip()
    {
        return _m_asiStepInfo != null ? _m_asiStepInfo.isNeedShowRedTip() : false;
    }

    /// <summary>
    /// Recomputes every built step's state, skipping null entries; the manager calls this on player
    /// parameter changes.
    /// </summary>
    public void refreshActivityStepList()
    {
        WCGActivityStepInfo stepInfo = null;
        for (int i = 0; i < _m_lStepList.Count; i++)
        {
            stepInfo = _m_lStepList[i];
            if (stepInfo == null)
            {
                continue;
            }

            stepInfo.refreshState();
        }
    }
    /// <summary>
    /// Passes the join dates as short-date strings, which follow the current culture, as arguments
    /// to the translated period text.
    /// </summary>
    public string getActivityTime()
    {
        return WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*activity_time", _m_dtStartJoin.ToShortDateString(), _m_dtEndJoin.ToShortDateString());
    }
}

/// <summary>
/// Singleton that owns every WCGActivityInfo. Server handlers look activities up by id and send a
/// window message after each update.
/// </summary>
public class WCGActivityMgr : WCGSingleton<WCGActivityMgr>
{
    List<WCGActivityInfo> _m_lActivityList;

    public WCGActivityMgr()
    {
        _m_lActivityList = new List<WCGActivityInfo>();

        // Player data feeds step conditions and progress, so each player parameter change
        // refreshes all step states.
        WinMsg.RegisterMsg(WinMsgType.ON_PLAYER_PARAM_CHANGE, _onPlayerInfoChg);
    }

    public int ActivityCount
    {
        get { return _m_lActivityList == null ? 0 : _m_lActivityList.Count; }
    }

    /// <summary>
    /// Rebuilds the list from the activity configs, skipping null entries. Any server-applied state
    /// is lost and stays at defaults until new data arrives.
    /// </summary>
    public void init()
    {
        clear();

        WCGActivityRefObj activityRef = null;
        for (int i = 0; i < WCGRefCoreMgr.instance.activityMap.refList.Count; i++)
        {
            activityRef = WCGRefCoreMgr.instance.activityMap.refList[i];
            if (activityRef == null)
            {
                continue;
            }
            _m_lActivityList.Add(new WCGActivityInfo(activityRef));
        }
    }

    /// <summary>
    /// A null list is ignored. Each entry goes through onUpdateActivity, so each sends its own
    /// update message.
    /// </summary>
    public void onRetActivityData(List<Common.Common_ActivityInfo> _activityInfoList)
    {
        if (_activityInfoList == null)
        {
            return;
        }

        for (int i = 0; i < _activityInfoList.Count; i++)
        {
            onUpdateActivity(_activityInfoList[i]);
        }
    }

    /// <summary>
    /// The message is sent whenever the activity exists, even when setServerState did not accept
    /// the data.
    /// </summary>
    public void onActivitySeverStateChg(long _activityId, int _step, int _stepDoneTime, bool _serverDoneState)
    {
        WCGActivityInfo activityInfo = getActivityInfo(_activityId);
        if (activityInfo == null)
        {
            return;
        }

        activityInfo.setServerState(_step, _stepDoneTime, _serverDoneState);

        WinMsg.SendMsg(WinMsgType.ON_ACTIVITY_SERVER_STATE_CHG, _activityId);
    }

    /// <summary>
    /// Unknown activity ids are dropped without a message.
    /// </summary>
    public void onUpdateActivity(Common.Common_ActivityInfo _info)
    {
        if (_info == null)
        {
            return;
        }

        WCGActivityInfo activityInfo = getActivityInfo(_info.getActivity());
        if (activityInfo == null)
        {
            return;
        }

        activityInfo.onUpdataActivity(_info);

        WinMsg.SendMsg(WinMsgType.ON_ACTIVITY_UPDATE, _info.getActivity());
    }

    /// <summary>
    /// The update message is sent even when the counter did not change.
    /// </summary>
    public void onActivityCounterChg(long _activityId, long _counter)
    {
        WCGActivityInfo activityInfo = getActivityInfo(_activityId);
        if (activityInfo == null)
        {
            return;
        }

        activityInfo.onSetCounter(_counter);

        WinMsg.SendMsg(WinMsgType.ON_ACTIVITY_UPDATE, _activityId);
    }

    /// <summary>
    /// Linear search that returns the first entry with a matching id, or null.
    /// </summary>
    public WCGActivityInfo getActivityInfo(long _activityId)
    {
        WCGActivityInfo tmpActivityInfo= null;
        for (int i = 0; i < _m_lActivityList.Count; i++)
        {
            tmpActivityInfo = _m_lActivityList[i];
            if (tmpActivityInfo == null)
            {
                continue;
            }
            
            if (tmpActivityInfo.id == _activityId)
            {
                return tmpActivityInfo;
            }
        }

        return null;
    }

    /// <summary>
    /// Counts activities whose current step is REACH, not the number of reachable steps.
    /// </summary>
    public int getActivityRedTipNum()
    {
        int redTipNum = 0;
        WCGActivityInfo activityInfo = null;
        for (int i = 0; i < _m_lActivityList.Count; i++)
        {
            activityInfo = _m_lActivityList[i];
            if (activityInfo.isNeedShowRedTip())
            {
                ++redTipNum;
            }
        }

        return redTipNum;
    }

    public void clear()
    {
        _m_lActivityList.Clear();
    }

    void _onPlayerInfoChg(params object[] _objs)
    {
        WCGActivityInfo activityInfo = null;
        for (int i = 0; i < _m_lActivityList.Count; i++)
        {
            activityInfo = _m_lActivityList[i];
            if (activityInfo == null)
            {
                continue;
            }

            activityInfo.refreshActivityStepList();
        }
    }

    public void reqActivityData()
    {
        WCGGSClientListener.sendMsgByLog(WCGGSWriter_016_ActivityOp.make_001_ReqActivityData());
    }

    /// <summary>
    /// Sends the step and the client's done count with the completion request.
    /// </summary>
    public void reqActivityDone(long _activityId, int _step, int _doneTimes)
    {
        WCGGSClientListener.sendMsgByLog(WCGGSWriter_016_ActivityOp.make_003_ReqActivityDone(_activityId, _step, _doneTimes));
    }
    
}
