/*
 * Drives the detail panel for one summon stone slot. It shows the stone's name, icon, total unlock
 * time, reward grid, unlock countdown, one-key open cost and speed-up items, plus the buttons that
 * fit its state. SetData stores the slot's state info, moves the panel to the slot's position and
 * runs _chgState. _chgState applies the new state and reloads the stone's reference data only when
 * the stone id changes. While the panel is shown, it listens for the stone manager's state-change
 * event, and a mono task calls RefreshUnlockingCDAndRemainOpenCost every frame. Button handlers
 * send requests to the stone manager and close the panel through the UI queue's rollback.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIWndSummonStoneDetail : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoSummonStoneDetai>
{
    /// <summary>
    /// Set by the constructor, so instance refers to the most recently constructed detail window.
    /// </summary>
    static WCGGGUIWndSummonStoneDetail _m_instance = null;

    WCGGuiWndTexture _m_wIcon = null;
    WCGGGUIWndShopBoxGoodsRandomGrid _m_wItemGrid = null;
    WCGGGUIWndSummonSpeedItemGrid _m_wSpeedItemGrid = null;
    SummonStoneStateInfo _m_trStateInfo = null;
    /// <summary>
    /// Last stone id whose reference data was loaded. A different id triggers reloading the icon,
    /// name, total time and rewards.
    /// </summary>
    int _m_curStoneId = 0;
    /// <summary>
    /// Last state applied to the buttons. _chgState does nothing while the info still reports this
    /// same state.
    /// </summary>
    EWCGSummonStoneState _m_curState;
    /// <summary>
    /// Last countdown value written, in seconds. It is compared so the label is only rewritten on
    /// change, and IsSpeedSecEnough reads it.
    /// </summary>
    int _m_remainSecond = 0;
    /// <summary>
    /// Whole-minute count at the last label write, used to throttle label updates above one hour.
    /// </summary>
    int _m_remainMinute = 0;
    /// <summary>
    /// Last one-key open cost shown. It is also the amount the gem balance is compared against when
    /// the button is clicked.
    /// </summary>
    int _m_remainAKeyOpenCostNum = 0;

    public WCGGGUIWndSummonStoneDetail(WCGGGUIMonoSummonStoneDetai _wnd) : base(_wnd)
    {
        _m_instance = this;
    }

    public static WCGGGUIWndSummonStoneDetail instance
    {
        get { return _m_instance; }
    }

    protected override void _onDiscard()
    {
        if (_m_wIcon != null)
        {
            _m_wIcon.discard();
        }
        _m_wIcon = null;

        if (_m_wItemGrid != null)
        {
            _m_wItemGrid.discard();
        }
        _m_wItemGrid = null;

        if (_m_wSpeedItemGrid != null)
        {
            _m_wSpeedItemGrid.discard();
        }
        _m_wSpeedItemGrid = null;
    }

    protected override void _onReset()
    {
        if (_m_wIcon != null)
        {
            _m_wIcon.discardTexture();
        }

        if (_m_wItemGrid != null)
        {
            _m_wItemGrid.resetWnd();
        }

        if (_m_wSpeedItemGrid != null)
        {
            _m_wSpeedItemGrid.resetWnd();
        }
    }

    protected override void _onHideWnd()
    {
        // Paired with the subscription in _onShowWnd, so a hidden panel no longer reacts to stone
        // state changes.
        WCGSingleton<SummonStoneMgr>.instance.AcStoneStateChg -= _chgState;
    }

    protected override void _onShowWnd()
    {

        WCGSingleton<SummonStoneMgr>.instance.AcStoneStateChg += _chgState;
        // The task re-queues itself each frame and stops once isShow is false, so showing the
        // panel starts the countdown ticking.
        ALMonoTaskMgr.instance.addNextFrameTask(new WCGSummonStoneDetailUnlockingMonoTask(this));
    }

    protected override void _onWndInitDone()
    {
        if (wnd == null)
        {
            return;
        }

        if (wnd.imgStoneIcon != null)
        {
            _m_wIcon = new WCGGuiWndTexture(wnd.imgStoneIcon);
        }

        if (wnd.monoItemGrid != null)
        {
            _m_wItemGrid = new WCGGGUIWndShopBoxGoodsRandomGrid(wnd.monoItemGrid);
        }

        if (wnd.monoSpeedItemGrid!=null)
        {
            _m_wSpeedItemGrid = new WCGGGUIWndSummonSpeedItemGrid(wnd.monoSpeedItemGrid);
        }

        ALUGUICommon.combineBtnClick(wnd.btnBeginUnlock, _onClickBeginUnlock);
        ALUGUICommon.combineBtnClick(wnd.btnAKeyOpen, _onClickAKeyOpen);
        // The open button shares the one-key handler, which checks for WAIT_OPEN before any gem
        // check.
        ALUGUICommon.combineBtnClick(wnd.btnOpen, _onClickAKeyOpen);
        ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickClose);

        _resetData();
    }

    void _resetData()
    {
        _m_trStateInfo = null;
        // Starting from EMPTY, which _chgState never applies, means the first real state read from
        // the info always counts as a change.
        _m_curState = EWCGSummonStoneState.EMPTY;
        _m_curStoneId = 0;
        _m_remainSecond = 0;
        _m_remainMinute = 0;
        _m_remainAKeyOpenCostNum = 0;
    }

    public void SetData(SummonStoneStateInfo _info)
    {
        if (wnd==null)
        {
            return;
        }

        // Clearing the cached values first forces the following _chgState to rewrite every label,
        // even for the same stone.
        _resetData();

        _m_trStateInfo = _info;
        _chgPos();
        _chgState();
    }

    void _chgPos()
    {

        if (wnd == null || _m_trStateInfo == null)
        {
            return;
        }

        wnd.LocateX(_m_trStateInfo.Pos);
    }

    void _chgState(int _pos)
    {
        // Event handler that only reacts when the changed position is the slot this panel shows.
        if (_m_trStateInfo==null||_m_trStateInfo.Pos !=_pos)
        {
            return;
        }
        _chgState();
    }

    void _chgState()
    {
        if (_m_trStateInfo==null)
        {
            return;
        }

        EWCGSummonStoneState stat = _m_trStateInfo.GetState();
        if (_m_curState == stat)
        {
            return;
        }

        // EMPTY and None are ignored, leaving the panel as it was.
        if (stat == EWCGSummonStoneState.EMPTY || stat == EWCGSummonStoneState.None)
        {
            return;
        }

        // When a waiting stone starts unlocking, the panel closes itself by rolling back the UI
        // queue instead of redrawing.
        if (_m_curState == EWCGSummonStoneState.WAIT_UNLOCK && stat == EWCGSummonStoneState.UNLOCKING)
        {
            _m_curState = stat;
            WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
            return;
        }
        _m_curState = stat;
        _refreshShow(stat);

        // Reference data is reloaded only when the stone id changes. The id is stored before the
        // lookup, so a missing reference is not looked up again and this call returns before the
        // countdown refresh.
        if (_m_curStoneId != _m_trStateInfo.SummonStoneId)
        {
            _m_curStoneId = _m_trStateInfo.SummonStoneId;

            WCGSummonRefObj refObj = WCGSingleton<WCGRefCoreMgr>.instance.summonInfoMap.getRef(_m_curStoneId);
            if (refObj==null)
            {
                return;
            }

            if (_m_wIcon!=null)
            {
                _m_wIcon.setTexture(refObj.icon);
            }
            ALUGUICommon.setLabelTxt(wnd.txtStoneName, WCGSingleton<WCGTextTranslate>.instance.getLanguage(refObj.name));

            // unlock_times is divided by 3600 with integer division, so 5400 seconds shows as 1
            // hour.
            string totalTimeStr = string.Format(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*hour_word"), (refObj.unlock_times / 3600));
            ALUGUICommon.setLabelTxt(wnd.txtTotalUnlockTime, totalTimeStr);

            // The cost is read here only for WAIT_UNLOCK. UNLOCKING and PAUSE get it through the
            // countdown refresh below.
            if (_m_curState==EWCGSummonStoneState.WAIT_UNLOCK)
            {
                _refreshAKeyOpenCostNum();
            }

            if (_m_wItemGrid!=null)
            {
                _m_wItemGrid.SetDataByDrawcardId(refObj.draw_card_id);
            }
        }

        RefreshUnlockingCDAndRemainOpenCost();
    }

    void _refreshShow(EWCGSummonStoneState _state)
    {
        if (_m_trStateInfo==null)
        {
            return;
        }

        // Every state-dependent control is hidden first, so each case only enables what it needs.
        // A state with no case leaves them all hidden.
        ALUGUICommon.setGameObjEnable(wnd.btnBeginUnlock, false);
        ALUGUICommon.setGameObjEnable(wnd.goUnlockingShow, false);
        ALUGUICommon.setGameObjEnable(wnd.btnAKeyOpen, false);
        ALUGUICommon.setGameObjEnable(wnd.btnOpen, false);
        ALUGUICommon.setGameObjEnable(wnd.goPause, false);

        if (_m_wSpeedItemGrid!=null)
        {
            _m_wSpeedItemGrid.hideWnd();
        }

        switch (_state)
        {
            case EWCGSummonStoneState.WAIT_UNLOCK:
                ALUGUICommon.setGameObjEnable(wnd.btnBeginUnlock, true);
                ALUGUICommon.setGameObjEnable(wnd.btnAKeyOpen,true);
                break;
            case EWCGSummonStoneState.PAUSE:
                ALUGUICommon.setGameObjEnable(wnd.btnBeginUnlock, true);
                ALUGUICommon.setGameObjEnable(wnd.btnAKeyOpen, true);
                ALUGUICommon.setGameObjEnable(wnd.goPause, true);
                break;
            case EWCGSummonStoneState.UNLOCKING:
                ALUGUICommon.setGameObjEnable(wnd.goUnlockingShow, true);
                ALUGUICommon.setGameObjEnable(wnd.btnAKeyOpen, true);
                if (_m_wSpeedItemGrid!=null)
                {
                    _m_wSpeedItemGrid.showWnd();
                    _m_wSpeedItemGrid.RefreshContent();
                }
                break;
            case EWCGSummonStoneState.WAIT_OPEN:
                ALUGUICommon.setGameObjEnable(wnd.btnOpen, true);
                break;
        }
    }

    public void RefreshUnlockingCDAndRemainOpenCost()
    {
        if (wnd==null||_m_trStateInfo==null)
        {
            return;
        }
        if (_m_curState != EWCGSummonStoneState.UNLOCKING && _m_curState != EWCGSummonStoneState.PAUSE)
        {
            return;
        }
        // A negative countdown is taken as the end of unlocking, so the state is read again
        // instead of shown.
        int cd = _m_trStateInfo.GetRemainUnlockingCD();
        if (cd < 0)
        {
            _chgState();
            return;
        }
        if (_m_remainSecond != cd)
        {
            _m_remainSecond = cd;
            // Above one hour the label is rewritten only when the whole minute changes. Going from
            // 3661 to 3660 seconds keeps minute 61 and skips the write, while 3659 moves to minute
            // 60 and writes. At 3600 or less every change is written.
            if (_m_remainSecond > 3600)
            {
                if (_m_remainSecond / 60 != _m_remainMinute)
                {
                    _m_remainMinute = _m_remainSecond / 60;
                    ALUGUICommon.setLabelTxt(wnd.txtUnlockingCD, WCGTimeUtil.SecondsToTime_Two(_m_remainSecond));
                }
            }
            else
            {
                ALUGUICommon.setLabelTxt(wnd.txtUnlockingCD, WCGTimeUtil.SecondsToTime_Two(_m_remainSecond));
            }
        }
        _refreshAKeyOpenCostNum();
        // Runs on every tick, so the speed grid is shown and refilled from the bag each frame
        // while unlocking or paused.
        _showAndRefreshSpeedGrid(true);
    }

    /// <summary>
    /// Reads the current cost from the state info and only touches the label when it differs from
    /// the cached value.
    /// </summary>
    void _refreshAKeyOpenCostNum()
    {
        int remainKeyOpenCostNum = _m_trStateInfo.GetAKeyOpenCostNum();
        if (remainKeyOpenCostNum == _m_remainAKeyOpenCostNum)
        {
            return;
        }
        _m_remainAKeyOpenCostNum = remainKeyOpenCostNum;
        // A cost above zero is coloured by comparing it with the player's gem count. A cost of
        // zero or less re-reads the state instead.
        if (_m_remainAKeyOpenCostNum > 0)
        {
            ALUGUICommon.setLabelTxt(wnd.txtAKeyOpenCostNum, _m_remainAKeyOpenCostNum.ToString());

            long diamondHas =WCGSingleton<WCGPlayerResourceMgr>.instance.getValue(EWCGCurrency.GEM);
            if (diamondHas >= _m_remainAKeyOpenCostNum)
            {
                ALUGUICommon.setUIObjColor(wnd.txtAKeyOpenCostNum, wnd.colorForDiamondEnough);
            }
            else
            {
                ALUGUICommon.setUIObjColor(wnd.txtAKeyOpenCostNum, wnd.colorForDiamondNotEnough);
            }
        }
        else
        {
            _chgState();
        }
    }

    void _onClickBeginUnlock(GameObject _go)
    {
        if (_m_trStateInfo==null)
        {
            return;
        }
        WCGSingleton<SummonStoneMgr>.instance.ReqChgUnlock(_m_trStateInfo.Pos);
    }

    void _onClickAKeyOpen(GameObject _go)
    {
        if (_m_trStateInfo == null)
        {
            return;
        }
        // WAIT_OPEN means the open button was pressed, so the open is requested and the panel
        // closes without any gem check.
        if (_m_curState == EWCGSummonStoneState.WAIT_OPEN)
        {
            WCGSingleton<SummonStoneMgr>.instance.ReqOpenSummon(_m_trStateInfo.Pos);
            _onClickClose(null);
            return;
        }
        long cost = WCGSingleton<WCGPlayerResourceMgr>.instance.getValue(EWCGCurrency.GEM);
        // The gem balance is compared with the cost cached at the last refresh, not a fresh
        // reading from the state info.
        if (cost >= _m_remainAKeyOpenCostNum)
        {
            WCGSingleton<SummonStoneMgr>.instance.ReqAkeyOpenSummon(_m_trStateInfo.Pos);
            _onClickClose(null);
            return;
        }
        else
        {
            string msg=WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*summon_open_gem_not_enough");
            string btnTxt1 = WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*cancel");
            string btnTxt2 = WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*confirm");

            // Cancel has no action, and confirm queues the recharge shop view.
            WCGPMesMgr.instance.showTwoBtnMes(msg, btnTxt1,null, btnTxt2, ()=> {
                WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIWndQueueMainReuseNode(EWCGUIViewType.SHOP_RECHARGE));
            } );
        }
    }

    void _onClickClose(GameObject _go)
    {
        WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
    }

    /// <summary>
    /// Sends the speed-up request for the shown slot's position with the chosen item id.
    /// </summary>
    public void ReqSpeedSummon(long _itemId)
    {
        WCGSingleton<SummonStoneMgr>.instance.ReqSpeedSummon(_m_trStateInfo.Pos, _itemId);
    }

    /// <summary>
    /// True when an item worth _sec seconds would cover the whole remaining countdown. With 120
    /// seconds left, 300 gives true and 60 gives false.
    /// </summary>
    public bool IsSpeedSecEnough(long _sec)
    {
          return _m_remainSecond <= _sec;
    }

    void _showAndRefreshSpeedGrid(bool _show)
    {
        if (_m_wSpeedItemGrid!=null)
        {
            if (_show)
            {
                _m_wSpeedItemGrid.showWnd();
                _m_wSpeedItemGrid.RefreshContent();
            }
            else
            {
                _m_wSpeedItemGrid.hideWnd();
            }
        }
    }

    /// <summary>
    /// Plays the speed animation, restarting it if it is already playing, and schedules _speedDone
    /// after animSpeedDuration. Without an animation it finishes at once.
    /// </summary>
    void _bgeinSpeed()
    {
        if (wnd==null)
        {
            return;
        }
        if (wnd.animSpeed != null)
        {
            if (wnd.animSpeed.isPlaying)
            {
                wnd.animSpeed.Stop();
            }
            wnd.animSpeed.Play("summon_speed");
            ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(_speedDone), wnd.animSpeedDuration);
        }
        else
        {
            _speedDone();
        }
    }

    /// <summary>
    /// Brings the speed items and countdown up to date once the speed-up effect ends.
    /// </summary>
    void _speedDone()
    {
        _showAndRefreshSpeedGrid(true);
        RefreshUnlockingCDAndRemainOpenCost();
    }
}

/// <summary>
/// Per-frame ticker for the detail panel. Each deal refreshes the countdown and cost, then
/// re-queues itself for the next frame until the panel is gone or hidden.
/// </summary>
public class WCGSummonStoneDetailUnlockingMonoTask : _IALBaseMonoTask
{
    WCGGGUIWndSummonStoneDetail _m_wItem = null;


    public WCGSummonStoneDetailUnlockingMonoTask(WCGGGUIWndSummonStoneDetail _item)
    {
        _m_wItem = _item;
    }

    public void deal()
    {
        if (_m_wItem==null||!_m_wItem.isShow)
        {
            return;
        }

        _m_wItem.RefreshUnlockingCDAndRemainOpenCost();
        ALMonoTaskMgr.instance.addNextFrameTask(this);
    }
}
