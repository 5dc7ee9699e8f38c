using UnityEngine;
using System.Collections.Generic;
using GarvaFen;

/// <summary>
/// Right bar of the main screen: task and activity badges plus the daily-first-win button.
/// </summary>
public class WCGGGUIWndMainRightBar : _AWCGGGUIBasicWnd<WCGGGUIMonoMainRightBar>
{
    private static WCGGGUIWndMainRightBar _g_instance = new WCGGGUIWndMainRightBar();


    //任务红点提示
    private WCGGGUIWndCommonRedTip _m_wTaskRedTipWnd = null;

    //活动红点提示
    private WCGGGUIWndCommonRedTip _m_wActivityRedTipWnd = null;

    //需要解锁的功能列表
    private List<WCGGGUIWndBaseUnlockFunction> _m_lUnlockList = null;

    public static WCGGGUIWndMainRightBar instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUIWndMainRightBar();
            }

            return _g_instance;
        }
    }

    public WCGGGUIWndMainRightBar() : base(GarvaFen.EALUIWndLayer.NORMAL) { }

    protected override string _monoAssetPath
    {
        get
        {
            return WCGGGUIMonoMainRightBar.assetPath;
        }
    }

    protected override string _monoObjName
    {
        get
        {
            return WCGGGUIMonoMainRightBar.objName;
        }
    }

    protected override GarvaFen.ALResourceCore _resourceCore
    {
        get
        {
            return WCGGameResCore.instance;
        }
    }

    protected override void _onShowWnd()
    {
        // Each of these registrations is undone in _onHideWnd; keep the two lists in step.
        WinMsg.RegisterMsg(WinMsgType.ON_RET_TASK_INFO_LIST, _onRetTaskInfoList);
        WinMsg.RegisterMsg(WinMsgType.ON_TASK_UPDATE, _onTaskUpdate);
        WinMsg.RegisterMsg(WinMsgType.ON_TASK_ACTIVE_BOX_STATE_CHG, _onTaskActiveBoxStateChg);
        WinMsg.RegisterMsg(WinMsgType.ON_PLAYER_PARAM_CHANGE, _onPlayerInfoChg);
        WCGSingleton<WCGTaskMgr>.instance.onRefreshReaminCountDonwEnd += _onRefreshReaminCountDonwEnd;


        //注册消息
        WinMsg.RegisterMsg(WinMsgType.ON_ACTIVITY_UPDATE, _onActivityUpdate);

        // The daily first-win info is checked for a day rollover before it is read, so the state
        // shown below is current for today.
        WCGSingleton<WCGClientTimeRefrshEventMgr>.instance.CheckNeedResetDailyFirstWinInfo();
        WCGSingleton<WCGClientTimeRefrshEventMgr>.instance.AcFirstWinRewardChg += _RefreshDailyFirstVictoryState;
        // Refresh runs after the rollover check so the first-win icons reflect the reset state.
        _refreshWindow();
    }

    protected override void _onHideWnd()
    {
        WinMsg.UnregisterMsg(WinMsgType.ON_RET_TASK_INFO_LIST, _onRetTaskInfoList);
        WinMsg.UnregisterMsg(WinMsgType.ON_TASK_UPDATE, _onTaskUpdate);
        WinMsg.UnregisterMsg(WinMsgType.ON_TASK_ACTIVE_BOX_STATE_CHG, _onTaskActiveBoxStateChg);
        WinMsg.UnregisterMsg(WinMsgType.ON_PLAYER_PARAM_CHANGE, _onPlayerInfoChg);
        WinMsg.UnregisterMsg(WinMsgType.ON_ACTIVITY_UPDATE, _onActivityUpdate);


        WCGSingleton<WCGTaskMgr>.instance.onRefreshReaminCountDonwEnd -= _onRefreshReaminCountDonwEnd;

        //反注册事件
        WCGSingleton<WCGClientTimeRefrshEventMgr>.instance.AcFirstWinRewardChg -= _RefreshDailyFirstVictoryState;
    }

    protected override void _onReset()
    {

        if (_m_wTaskRedTipWnd != null)
        {
            _m_wTaskRedTipWnd.resetWnd();
        }

        if (_m_wActivityRedTipWnd != null)
        {
            _m_wActivityRedTipWnd.resetWnd();
        }

        if (_m_lUnlockList != null)
        {
            _m_lUnlockList.Clear();
        }


    }

    protected override void _onDiscard()
    {
        if (_m_wTaskRedTipWnd != null)
        {
            _m_wTaskRedTipWnd.discard();
        }

        _m_wTaskRedTipWnd = null;

        if (_m_wActivityRedTipWnd != null)
        {
            _m_wActivityRedTipWnd.discard();
        }

        _m_wActivityRedTipWnd = null;

        if (_m_lUnlockList != null)
        {
            _m_lUnlockList.Clear();
        }
        _m_lUnlockList = null;
    }

    protected override void _onWndInitDone()
    {
        if (wnd == null)
        {
            return;
        }
        wnd.btnTask.combineBtnClick(_onTaskBtnClick);

        wnd.btnActivity.combineBtnClick(_onClickActivityBtn);

        wnd.btnDailyFirstVictory.combineBtnClick(_onClickDailyFirstVictoryBtn);

        if (wnd.monoTaskRedTip != null)
        {
            _m_wTaskRedTipWnd = new WCGGGUIWndCommonRedTip(wnd.monoTaskRedTip);
        }

        if (wnd.monoAcitivtyRedTip != null)
        {
            _m_wActivityRedTipWnd = new WCGGGUIWndCommonRedTip(wnd.monoAcitivtyRedTip);
        }



        _m_lUnlockList = new List<WCGGGUIWndBaseUnlockFunction>();
        if (wnd.unlockItemList != null)
        {
            for (int i = 0; i < wnd.unlockItemList.Count; ++i)
            {
                _m_lUnlockList.Add(new WCGGGUIWndBaseUnlockFunction(wnd.unlockItemList[i]));
            }
        }
    }

    private void _refreshWindow()
    {
        //任务红点
        _showTaskRedTip();

        //活动红点
        _showActivityRedTip();

        //每日首胜
        _RefreshDailyFirstVictoryState();
    }

    //任务红点显示
    private void _showTaskRedTip()
    {
        if (_m_wTaskRedTipWnd != null)
        {
            _m_wTaskRedTipWnd.showRedTipNum(WCGSingleton<WCGTaskMgr>.instance.getTaskRedTip());
        }
    }

    //活动红点显示
    private void _showActivityRedTip()
    {
        if (_m_wActivityRedTipWnd != null)
        {
            _m_wActivityRedTipWnd.showRedTipNum(WCGSingleton<WCGActivityMgr>.instance.getActivityRedTipNum());
        }
    }

    /// <summary>
    /// Shows only the entries whose state equals the current first-win state and hides the rest;
    /// null entries are skipped.
    /// </summary>
    private void _RefreshDailyFirstVictoryState()
    {
        if (wnd == null || wnd.dailiyFirstVictoryStateInfoList == null)
        {
            return;
        }
        EWCGDailyFirstWinState state = WCGSingleton<WCGClientTimeRefrshEventMgr>.instance.DailyFirstWinInfo.State;
        for (int i = 0; i < wnd.dailiyFirstVictoryStateInfoList.Count; ++i)
        {
            if (wnd.dailiyFirstVictoryStateInfoList[i] == null)
            {
                continue;
            }

            //设置
            wnd.dailiyFirstVictoryStateInfoList[i].goShow.setGameObjEnable(wnd.dailiyFirstVictoryStateInfoList[i].state == state);
        }
    }

    private void _onRetTaskInfoList(params object[] _objs)
    {
        _showTaskRedTip();
    }

    private void _onTaskUpdate(params object[] _objs)
    {
        _showTaskRedTip();
    }

    private void _onTaskActiveBoxStateChg(params object[] _objs)
    {
        _showTaskRedTip();
    }

    /// <summary>
    /// Player parameter changes can affect both activity and task badges, so both are recomputed.
    /// </summary>
    private void _onPlayerInfoChg(params object[] _objs)
    {
        _showActivityRedTip();
        _showTaskRedTip();
    }

    private void _onActivityUpdate(params object[] _objs)
    {
        _showActivityRedTip();
    }

    private void _onClickActivityBtn(GameObject _go)
    {
        WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIWndQueueMainReuseNode(EWCGUIViewType.ACTIVITY));
    }

    private void _onTaskBtnClick(GameObject _go)
    {
        WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIWndQueueMainReuseNode(EWCGUIViewType.TASK));
    }


    //点击每日首胜
    private void _onClickDailyFirstVictoryBtn(GameObject _go)
    {
        //领取奖励
        if (WCGSingleton<WCGClientTimeRefrshEventMgr>.instance.DailyFirstWinInfo.State == EWCGDailyFirstWinState.FINISHED)
        {
            WCGSingleton<WCGClientTimeRefrshEventMgr>.instance.ReqFetchDailyFirstWinReward();
        }
        else
        {
            WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIAddQueueDailyFirstVictoryNode());
        }
    }

    private bool _checkClickEnable(EWCGUIViewType _wndType)
    {
        return WCGGStageMain.instance.judgeViewEnterEnable(_wndType);
    }


    /// <summary>
    /// The remaining time argument is ignored; reaching the end of the countdown only triggers a
    /// task badge recount.
    /// </summary>
    private void _onRefreshReaminCountDonwEnd(long _leftTime)
    {
        _showTaskRedTip();
    }
}
