/*
 * Drives the detail panel for one fair-arena entry. init takes an arena info and hides the panel
 * if that info is null, not started, or already has its balance box; otherwise it fills the
 * labels, reward grids, loss grid, win slider and free-use countdown, then shows the panel. The
 * countdown runs on the UPDATE message: _changeCountDownTime registers it, and it is unregistered
 * when it reaches zero or the panel hides. On expiry the panel asks the arena manager to refresh
 * that arena type. A WIN entry animates the slider through a self-requeuing mono task, and the
 * static serial, bumped on hide, reset and discard, cancels any such task still pending.
 */
using UnityEngine;
using GarvaFen;
using UnityEngine.UI;

/// <summary>
/// 公平竞技场界面[详细界面]
/// </summary>
public class WCGGGUIWndEquitableArenaDetail : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoEquitableArenaDetail>
{
    //当前详细界面对应Info
    private WCGEquitableArenaInfo _m_dEquitableArenaInfo;

    //下一场胜利奖励格子
    private WCGGGUIWndCommonItemGrid _m_wNextRewardGrid;

    //已获得场奖励格子
    private WCGGGUIWndCommonItemGrid _m_wAlreadyHaveRewardGrid;

    //已经失败次数格子
    private WCGGGUIWndEquitableArenaFailGrid _m_wEquitableArenaFailGrid;

    //倒计时显示
    private WCGGuiWndTexture _m_wtImage;
    /// <summary>
    /// True while no countdown is running; in that state _update returns at once and
    /// _setCountDownShow hides the countdown objects.
    /// </summary>
    private bool isStopTime = true;
    /// <summary>
    /// curTime holds the seconds left on the latest tick; lastTime is the value last written to the
    /// label, so the text is rebuilt only when the whole-second value changes.
    /// </summary>
    private long curTime, lastTime;
    /// <summary>
    /// Target moment of the countdown, truncated from NextFreeuUseTime and compared against
    /// Time.realtimeSinceStartup, so the code treats both as seconds on the same clock.
    /// </summary>
    private long _m_lCountdownTime;

    public WCGGGUIWndEquitableArenaDetail(WCGGGUIMonoEquitableArenaDetail _wnd) : base(_wnd)
    {

    }

    protected override void _onShowWnd()
    {

    }

    protected override void _onHideWnd()
    {
        // Only the UPDATE callback is dropped; isStopTime stays false, and a later init with a
        // countdown time registers the callback again.
        if(!isStopTime)
            _reCheckCountDownTimeStete();
        // Bumping the shared serial makes any slider task queued before the hide drop itself on
        // its next deal.
        ++_g_iTaskValueChgSerialize;
    }

    protected override void _onReset()
    {
        if(_m_wtImage != null)
        {
            _m_wtImage.discardTexture();
        }

        if(_m_wNextRewardGrid != null)
        {
            _m_wNextRewardGrid.resetWnd();
        }

        if(_m_wAlreadyHaveRewardGrid != null)
        {
            _m_wAlreadyHaveRewardGrid.resetWnd();
        }

        if(_m_wEquitableArenaFailGrid != null)
        {
            _m_wEquitableArenaFailGrid.resetWnd();
        }
        // Resetting also invalidates pending slider tasks, so an old animation cannot write into a
        // panel that is being refilled.
        ++_g_iTaskValueChgSerialize;
    }

    protected override void _onDiscard()
    {
        if(_m_wtImage != null)
        {
            _m_wtImage.discard();
        }
        _m_wtImage = null;

        if(_m_wNextRewardGrid != null)
        {
            _m_wNextRewardGrid.discard();
        }

        if(_m_wAlreadyHaveRewardGrid != null)
        {
            _m_wAlreadyHaveRewardGrid.discard();
        }

        if(_m_wEquitableArenaFailGrid != null)
        {
            _m_wEquitableArenaFailGrid.discard();
        }

        _m_wNextRewardGrid = null;
        _m_wAlreadyHaveRewardGrid = null;
        _m_wEquitableArenaFailGrid = null;
        ++_g_iTaskValueChgSerialize;
    }

    /// <summary>
    /// Each optional Mono child gets a controller only when present, which is why later code
    /// null-checks these fields; the buttons are bound once here, not in init.
    /// </summary>
    protected override void _onWndInitDone()
    {
        if(null == wnd)
        {
            return;
        }

        if(null != wnd.chanllegeImage)
        {
            _m_wtImage = new WCGGuiWndTexture(wnd.chanllegeImage);
        }

        if(null != wnd.nextWinRewardGridMono)
        {
            _m_wNextRewardGrid = new WCGGGUIWndCommonItemGrid(wnd.nextWinRewardGridMono);
        }

        if(null != wnd.alreadyHaveRewardGridMono)
        {
            _m_wAlreadyHaveRewardGrid = new WCGGGUIWndCommonItemGrid(wnd.alreadyHaveRewardGridMono);
        }

        if (null != wnd.equitableArenaFailGridMono)
        {
            _m_wEquitableArenaFailGrid = new WCGGGUIWndEquitableArenaFailGrid(wnd.equitableArenaFailGridMono);
        }

        ALUGUICommon.combineBtnClick(wnd.contineFightBtn, _onContineFightBtnClick);

        ALUGUICommon.combineBtnClick(wnd.getRewardBtn, _onReqGetRewardBtnClick);

        ALUGUICommon.combineBtnClick(wnd.closeBtn, _onCloseBtnClick);
    }

    /// <summary>
    /// Public hook that scales the continue-fight button; it does nothing before the Mono is bound.
    /// </summary>
    public void setContineBtnScale(float _scale)
    {
        if (wnd == null)
            return;
        ALUGUICommon.setUIObjScale(wnd.contineFightBtn, _scale);
    }

    /// <summary>
    /// Plays the entry effect recorded in InitShowType after the panel is shown: LOSE plays the
    /// fail grid animation named after CurLoseNum, and WIN queues the slider task that animates up
    /// to CurWinNum.
    /// </summary>
    private void _checkOnShowView()
    {
        if(_m_dEquitableArenaInfo == null)
        {
            return;
        }

        if(_m_dEquitableArenaInfo.InitShowType == EWCGEquitableArenaItemShowType.LOSE)
        {
            if(_m_wEquitableArenaFailGrid != null)
            {
                _m_wEquitableArenaFailGrid.setfailAnimshow(_m_dEquitableArenaInfo.CurLoseNum.ToString());
            }
        }
        else if(_m_dEquitableArenaInfo.InitShowType == EWCGEquitableArenaItemShowType.WIN)
        {
            ALMonoTaskMgr.instance.addMonoTask(new WCGMonoTaskRefreshWinNumSliderTask(this, _m_dEquitableArenaInfo.CurWinNum));
        }
    }

    private void _setCountDownShow()
    {
        if (wnd == null || wnd.onCountDownShowList == null)
            return;
        // Countdown objects are visible exactly while isStopTime is false.
        ALUGUICommon.setGameObjEnable(wnd.onCountDownShowList, !isStopTime);
    }

    private void _reCheckCountDownTimeStete()
    {
        WinMsg.UnregisterMsg(WinMsgType.UPDATE, _update);
    }

    private void _update(object[] _objs)
    {
        if (isStopTime)
        {
            return;
        }

        // Seconds remaining, with both sides truncated to whole seconds; for example, a target of
        // 500 and realtimeSinceStartup of 437.8 give 500 - 437 = 63.
        curTime = _m_lCountdownTime - (long)Time.realtimeSinceStartup;

        // On expiry the panel unregisters itself before asking the manager for fresh data on this
        // arena type, so each countdown sends the request only once.
        if (curTime <= 0)
        {
            isStopTime = true;
            WinMsg.UnregisterMsg(WinMsgType.UPDATE, _update);
            _setCountDownShow();
            if (_m_dEquitableArenaInfo != null)
            {
                WCGSingleton<WCGEquitableArenaMgr>.instance.reqRefreshArenaOfType(_m_dEquitableArenaInfo.EquitableArenaType);
            }
            return;
        }

        if (curTime != lastTime)
        {
            lastTime = curTime;

            _setCountdownTimeView(lastTime);
        }
    }

    private void _refreshCountdownTime()
    {
        if (_m_dEquitableArenaInfo == null)
        {
            return;
        }
        // _changeCountDownTime only reaches this when NextFreeuUseTime is not -1; the float is
        // truncated to whole seconds.
        _m_lCountdownTime = (long)_m_dEquitableArenaInfo.NextFreeuUseTime;
        isStopTime = false;
        _setCountDownShow();
    }

    private void _changeCountDownTime()
    {
        // A NextFreeuUseTime of -1 means no countdown, so UPDATE is not registered and isStopTime
        // keeps its current value.
        if(_m_dEquitableArenaInfo == null || _m_dEquitableArenaInfo.NextFreeuUseTime == -1f)
        {
            return;
        }

        _refreshCountdownTime();
        WinMsg.RegisterMsg(WinMsgType.UPDATE, _update);
    }

    private void _setCountdownTimeView(long _time)
    {
        if (null == wnd || _time <= 0)
        {
            return;
        }
        // Shows minutes and seconds only, and % 3600 drops the hours; for example, 3725 seconds
        // gives 3725 % 3600 = 125, 125 / 60 = 2 and 125 % 60 = 5, shown as 02:05.
        ALUGUICommon.setLabelTxt(wnd.CountDownText, string.Format("{0:D2}:{1:D2}", _time % 3600 / 60, _time % 60));
    }

    private void _onCloseBtnClick(GameObject _go)
    {
        hideWnd();
    }

    private void _onContineFightBtnClick(GameObject _go)
    {
        if(_m_dEquitableArenaInfo == null)
        {
            return;
        }

        // Stops silently when the player manager reports that matching is not allowed.
        if (!WCGSingleton<WCGPlayerMgr>.instance.checkEnableMatch())
        {
            return;
        }

        WCGSingleton<WCGEquitableArenaMgr>.instance.reqChanllenge(_m_dEquitableArenaInfo.EquitableArenaType);
    }

    private void _onReqGetRewardBtnClick(GameObject _go)
    {
        if (_m_dEquitableArenaInfo == null)
        {
            return;
        }

        // Sends the reward request for this arena type; this panel does not change its own display
        // here.
        WCGSingleton<WCGEquitableArenaMgr>.instance.reqGetReward(_m_dEquitableArenaInfo.EquitableArenaType);
    }

    /// <summary>
    /// The slider task calls this once its animated value reaches the target; it resets the info's
    /// initial show type.
    /// </summary>
    protected void onTaskDone()
    {
        if (_m_dEquitableArenaInfo != null)
            _m_dEquitableArenaInfo.resetInitShowType();
    }
    /// <summary>
    /// Shared by all detail panels and their slider tasks. Each task copies this value when created
    /// and does nothing once it has changed, so any hide, reset or discard cancels every pending
    /// task.
    /// </summary>
    static protected int _g_iTaskValueChgSerialize = 1;

    /// <summary>
    /// A null, not-started or already-balanced arena only hides the panel. The panel is shown
    /// before _checkOnShowView so the entry effect plays on a visible panel.
    /// </summary>
    public void init(WCGEquitableArenaInfo _info)
    {
        if (_info == null || _info.IsStart == false ||
            _info.HasGotBalanceBox == true)
        {
            hideWnd();
            return;
        }
        _m_dEquitableArenaInfo = _info;

        if(_m_wtImage != null)
        {
            _m_wtImage.setTexture(_m_dEquitableArenaInfo.ImageIndex);
            _m_wtImage.showWnd();
        }
            

        ALUGUICommon.setLabelTxt(wnd.equitableArenaName, WCGSingleton<WCGTextTranslate>.instance.getLanguage(_m_dEquitableArenaInfo.Name));
        ALUGUICommon.setLabelTxt(wnd.equitableArenaDesc, WCGSingleton<WCGTextTranslate>.instance.getLanguage(_m_dEquitableArenaInfo.Desc));
        _changeCountDownTime();
        // Win counter as current over target, for example 3/5.
        ALUGUICommon.setLabelTxt(wnd.winNumScaleText, string.Format("{0}/{1}", _m_dEquitableArenaInfo.CurWinNum, _m_dEquitableArenaInfo.TargetWinNum));
        ALUGUICommon.setLabelTxt(wnd.winNumText, _m_dEquitableArenaInfo.CurWinNum);

        if(_m_wNextRewardGrid != null && _m_dEquitableArenaInfo.NextReward != null)
        {
            _m_wNextRewardGrid.setItemList(true, _m_dEquitableArenaInfo.NextReward.ToArray());
        }

        if(_m_wAlreadyHaveRewardGrid != null && _m_dEquitableArenaInfo.AlreadyGetRewardList != null)
        {
            _m_wAlreadyHaveRewardGrid.setItemList(true, _m_dEquitableArenaInfo.AlreadyGetRewardList.ToArray());
        }

        if (_m_wEquitableArenaFailGrid != null)
        {
            // Loss markers are rebuilt on every init from the current and allowed loss counts.
            _m_wEquitableArenaFailGrid.initGrid(_m_dEquitableArenaInfo.CurLoseNum, _m_dEquitableArenaInfo.TargetLoseNum);
        }

        //进度条比例根据目标胜利次数变化
        if (wnd.WinNumSliderRect != null)
        {
            // Stretches the slider background to TargetWinNum cells and scales it back by
            // 1/TargetWinNum; for example, target 5 and singleLatticeLenght 40 give width 200 at x
            // scale 0.2. A target of 1 or less keeps scale 1.
            wnd.WinNumSliderRect.localScale = new Vector3(_m_dEquitableArenaInfo.TargetWinNum > 1 ? 1.0f / _m_dEquitableArenaInfo.TargetWinNum : 1, 1, 1);
            wnd.WinNumSliderRect.sizeDelta = new Vector2(_m_dEquitableArenaInfo.TargetWinNum * wnd.singleLatticeLenght, wnd.WinNumSliderRect.sizeDelta.y);
        }

        if(wnd.WinNumSliderRealRect != null)
        {
            // Fill is the win ratio, so 3 of 5 gives an x scale of 0.6; a WIN entry then animates
            // it through the slider task.
            wnd.WinNumSliderRealRect.localScale = new Vector3((float)_m_dEquitableArenaInfo.CurWinNum / (float)_m_dEquitableArenaInfo.TargetWinNum, 1, 1);
        }

        if(wnd.chanllengeCompeleteShowList != null)
        {
            // Exactly one of the completed and not-completed groups is enabled, following
            // IsChanllengeCompelete.
            ALUGUICommon.setGameObjEnable(wnd.chanllengeCompeleteShowList, _m_dEquitableArenaInfo.IsChanllengeCompelete);
        }

        if (wnd.chanllengeNotCompeleteShowList != null)
        {
            ALUGUICommon.setGameObjEnable(wnd.chanllengeNotCompeleteShowList, !_m_dEquitableArenaInfo.IsChanllengeCompelete);
        }

        showWnd();
        _checkOnShowView();
    }

    public void refreshCurWinSliderShowNum(float _showNum)
    {
        if (wnd.WinNumSliderRealRect != null)
        {
            // Called by the slider task with intermediate values; for example, 2.5 of 5 gives a
            // scale of 0.5.
            wnd.WinNumSliderRealRect.localScale = new Vector3(_showNum / _m_dEquitableArenaInfo.TargetWinNum, 1, 1);
        }
    }

    /// <summary>
    /// Per-frame task that animates the win fill toward a target count; it reads the static serial
    /// to decide whether it is still current.
    /// </summary>
    protected class WCGMonoTaskRefreshWinNumSliderTask : _IALBaseMonoTask
    {
        private int _m_iSerialize;
        private WCGGGUIWndEquitableArenaDetail _m_wWnd;
        private float _m_fTarNum;
        private ALFloatFadeController _m_cSliderShowNumController;

        public WCGMonoTaskRefreshWinNumSliderTask(
                    WCGGGUIWndEquitableArenaDetail _wnd,
                    float _tarNum)
        {
            _m_iSerialize = _g_iTaskValueChgSerialize;
            _m_wWnd = _wnd;
            _m_fTarNum = _tarNum;
        }

        /// <summary>
        /// Each run drops the task if the serial changed since construction. Otherwise it pushes
        /// the controller's current value to the panel and either finishes through onTaskDone or
        /// queues itself for the next frame.
        /// </summary>
        public void deal()
        {
            if (_m_iSerialize != _g_iTaskValueChgSerialize)
                return;
            if (_m_cSliderShowNumController == null)
            {
                // Built lazily on the first deal, running from one below the target to the target.
                _m_cSliderShowNumController = new ALFloatFadeController(_m_fTarNum - 1,
                                        _m_fTarNum, 0f, 1f, 0.7f);
            }
            _m_wWnd.refreshCurWinSliderShowNum(_m_cSliderShowNumController.curValue);
            // The task finishes only once curValue reaches or passes the target; until then it is
            // queued again every frame.
            if (_m_cSliderShowNumController.curValue >= _m_fTarNum)
                _m_wWnd.onTaskDone();
            else
                GarvaFen.ALMonoTaskMgr.instance.addNextFrameTask(this);
        }
    }
}
