/*
 * Controls one activity entry in the activity window. It looks up its WCGActivityInfo when
 * constructed. Once the view is initialised it wraps the view's URL buttons and its optional
 * reward and cost grids. refresh redraws them from the activity's current step. While shown it
 * listens for player-parameter, activity-state and activity-update messages and redraws on them.
 * Reset and discard pass down to the child wrappers, and the reward button sends a completion
 * request to WCGActivityMgr.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIWndActivityItemWnd : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoActivityItemWnd>
{
    // privite
    private WCGActivityInfo                                     _m_aiActivity;                      // 活动

    private System.Collections.Generic.List<WCCGGGUIWndActivityItemURLBtn>  
                                                                _m_lUrlButtonList;                  // url link列表
    private WCGGGUIWndTaskRewardGrid                            _m_wRewardGrid;                     // 阶段奖励列表
    private WCGGGUIWndCommonPlayerResGrid                       _m_wCostResGrid;                    // 阶段消耗列表

    #region 构造函数
    public WCGGGUIWndActivityItemWnd(WCGGGUIMonoActivityItemWnd _wnd)
        : base(_wnd)
    {
        // Looks up the activity by the id set on the view; _m_aiActivity stays null if the manager
        // has none, and the refresh, click and listener paths check for that.
        _m_aiActivity = WCGSingleton<WCGActivityMgr>.instance.getActivityInfo(wnd.activityId);
    }

    public WCGGGUIWndActivityItemWnd(WCGGGUIMonoActivityItemWnd _wnd, long _activityId)
        : base(_wnd)
    {
        // The explicit id is tried first; when the manager returns null for it, the id set on the
        // view is used instead, so a caller passing an unknown id such as 0L falls back to the
        // view's activity.
        _m_aiActivity = WCGSingleton<WCGActivityMgr>.instance.getActivityInfo(_activityId);
        if(_m_aiActivity == null)
        {
            _m_aiActivity = WCGSingleton<WCGActivityMgr>.instance.getActivityInfo(wnd.activityId);
        }
    }
    #endregion

    #region public
    public WCGActivityInfo activity
    {
        get { return _m_aiActivity; }
    }
   
    #endregion

    protected override void _onShowWnd()
    {
        // Registered on each show and removed in _onHideWnd; C# delegates over the same method and
        // instance compare equal, so the fresh delegates built there match these.
        WinMsg.RegisterMsg(WinMsgType.ON_PLAYER_PARAM_CHANGE,               new BroadcastCallBack(_onPlayerInfoChg));
        WinMsg.RegisterMsg(WinMsgType.ON_ACTIVITY_SERVER_STATE_CHG,         new BroadcastCallBack(_onActivityServerStateChg));
        WinMsg.RegisterMsg(WinMsgType.ON_ACTIVITY_UPDATE,                   new BroadcastCallBack(_onActivityUpdate));
        // The child wrappers exist only after _onWndInitDone; before that these fields are null
        // and nothing is shown.
        if (null != _m_lUrlButtonList)
        {
            for (int i = 0; i < _m_lUrlButtonList.Count; i++)
            {
                _m_lUrlButtonList[i].showWnd();
            }
        }
        if (_m_wRewardGrid != null)
        {
            _m_wRewardGrid.showWnd();
        }
        if (_m_wCostResGrid != null)
        {
            _m_wCostResGrid.showWnd();
        }
    }

    protected override void _onHideWnd()
    {
        WinMsg.UnregisterMsg(WinMsgType.ON_PLAYER_PARAM_CHANGE,             new BroadcastCallBack(_onPlayerInfoChg));
        WinMsg.UnregisterMsg(WinMsgType.ON_ACTIVITY_SERVER_STATE_CHG,       new BroadcastCallBack(_onActivityServerStateChg));
        WinMsg.UnregisterMsg(WinMsgType.ON_ACTIVITY_UPDATE,                 new BroadcastCallBack(_onActivityUpdate));
    }

    protected override void _onReset()
    {
        if (null != _m_lUrlButtonList)
        {
            WCCGGGUIWndActivityItemURLBtn obj = null;
            for (int i = 0; i < _m_lUrlButtonList.Count; i++)
            {
                obj = _m_lUrlButtonList[i];
                if (obj == null)
                {
                    continue;
                }
                obj.resetWnd();
            }
            // Reset empties the list but keeps the list object, so refresh can still iterate it;
            // only _onDiscard sets it to null.
            _m_lUrlButtonList.Clear();
        }
        if(_m_wRewardGrid != null)
        {
            _m_wRewardGrid.resetWnd();
        }
        if (_m_wCostResGrid != null)
        {
            _m_wCostResGrid.resetWnd();
        }
    }

    protected override void _onDiscard()
    {
        if (null != _m_lUrlButtonList)
        {
            WCCGGGUIWndActivityItemURLBtn obj = null;
            for (int i = 0; i < _m_lUrlButtonList.Count; i++)
            {
                obj = _m_lUrlButtonList[i];
                if (obj == null)
                {
                    continue;
                }
                obj.discard();
            }
            _m_lUrlButtonList.Clear();
            _m_lUrlButtonList = null;
        }
        if (_m_wRewardGrid != null)
        {
            _m_wRewardGrid.discard();
        }
        // Cleared after discard so later reset or show calls skip the discarded grid through their
        // null checks.
        _m_wRewardGrid  = null;
        if (_m_wCostResGrid != null)
        {
            _m_wCostResGrid.discard();
        }
        _m_wCostResGrid = null;
    }
    #region override
    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        ALUGUICommon.combineBtnClick(wnd.getRewardBtn,          _onClickGetRewardBtn);

        // Only non-null URL button views get a wrapper, so wrapper indexes need not match the
        // view's list indexes.
        _m_lUrlButtonList   = new System.Collections.Generic.List<WCCGGGUIWndActivityItemURLBtn>();
        if (wnd.urlBtnList != null)
        {
            WCCGGGUIMonoActivityItemURLBtn obj = null;
            for (int i = 0; i < wnd.urlBtnList.Count; i++)
            {
                obj = wnd.urlBtnList[i];
                if (obj == null) 
                {
                    continue;
                }
                _m_lUrlButtonList.Add(new WCCGGGUIWndActivityItemURLBtn(obj));
            }
        }
        if (wnd.taskRewardGrid != null)
        {
            // Reward and cost grids are optional on the view; when absent the field stays null and
            // refresh skips that grid.
            _m_wRewardGrid      = new WCGGGUIWndTaskRewardGrid(wnd.taskRewardGrid);
        }
        if (wnd.monoPlayerResCostGrid != null)
        {
            _m_wCostResGrid     = new WCGGGUIWndCommonPlayerResGrid(wnd.monoPlayerResCostGrid);
        }
    }
    #endregion

    #region private
    #region 刷新数据
    /// <summary>
    /// Redraws the entry from the activity's current step. With no activity, or with no current
    /// step on an activity that cannot show, it returns early, and it hides itself only when
    /// _isHideWhenComplete is true. The window passes true on show, and the message handlers here
    /// and in the window pass false, so updates never hide an entry.
    /// </summary>
    public void refresh(bool _isHideWhenComplete)
    {
        if (null == wnd)
        {
            return;
        }
        if(_m_aiActivity == null || 
           (_m_aiActivity.curStepInfo == null && !_m_aiActivity.isCanShow()))
        {
            if (_isHideWhenComplete)
            {
                hideWnd();
            }
            return;
        }

        // For the four known states exactly one marker is on, e.g. state REACH enables
        // canGetReward and disables gotRewardDone, noComplete and canNotJoin; any other state
        // leaves all four off.
        ALUGUICommon.setGameObjEnable(wnd.canGetReward,         (_m_aiActivity.curStepInfo.state == EWCGActivityState.REACH));
        ALUGUICommon.setGameObjEnable(wnd.gotRewardDone,        (_m_aiActivity.curStepInfo.state == EWCGActivityState.RECEIVE));
        ALUGUICommon.setGameObjEnable(wnd.noComplete,           (_m_aiActivity.curStepInfo.state == EWCGActivityState.UN_REACH));
        ALUGUICommon.setGameObjEnable(wnd.canNotJoin,           (_m_aiActivity.curStepInfo.state == EWCGActivityState.CAN_NOT_JOIN));

        ALUGUICommon.setLabelTxt(wnd.txtActivityTime,           _m_aiActivity.getActivityTime());

        for (int i = 0; i < _m_lUrlButtonList.Count; i++)
        {
            _m_lUrlButtonList[i].showWnd();
        }
        if (_m_wRewardGrid != null)
        {
            // The flag tells the grid whether the step reward was already received (state
            // RECEIVE), and the step's display items are handed over as an array.
            _m_wRewardGrid.setItemList((_m_aiActivity.curStepInfo.state == EWCGActivityState.RECEIVE), _m_aiActivity.curStepInfo.itemShowList.ToArray());
        }
        if(_m_wCostResGrid != null)
        {
            _m_wCostResGrid.refreshWidnow(_m_aiActivity.curStepInfo.stepRef.res_cost_list);
        }
    }
    #endregion

    private void _onClickGetRewardBtn(GameObject _go)
    {
        if (_m_aiActivity == null)
        {
            return;
        }
        // Sends the activity id, its current step and the current step's done count. The view is
        // not changed here; it only redraws through refresh, e.g. from the registered messages.
        WCGSingleton<WCGActivityMgr>.instance.reqActivityDone(_m_aiActivity.id, _m_aiActivity.step, _m_aiActivity.curStepDoneTimes);
    }
    #region 监听
    private void _onPlayerInfoChg(params object[] _objs)
    {
        refresh(false);
    }

    private void _onActivityServerStateChg(params object[] _objs)
    {
        // The first payload must be a boxed long activity id, since an unboxing cast of any other
        // type throws InvalidCastException; messages for other activities are ignored.
        if (_m_aiActivity == null || _m_aiActivity.id != (long)_objs[0])
        {
            return;
        }
        refresh(false);
    }

    private void _onActivityUpdate(params object[] _objs)
    {
        if (_m_aiActivity == null || _m_aiActivity.id != (long)_objs[0])
        {
            return;
        }
        refresh(false);
    }
    #endregion
    
    #endregion
}
