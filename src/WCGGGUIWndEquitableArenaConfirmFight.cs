/*
 * Shows the confirm-fight panel for one fair-arena entry. It covers the arena image, name and
 * description, two reward grids with long-press detail grids, the challenge cost, and a countdown
 * to the next free use. `init` stores the entry and redraws everything, and
 * `EQUITABLE_INFO_REFRESH` calls it again when the same arena type changes. The cost display
 * decides `_m_bIsEnough`, which the fight button then reads. A per-frame `UPDATE` handler counts
 * down to the next free time and redraws the cost once that time is reached.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
public class WCGGGUIWndEquitableArenaConfirmFight : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoEquitableArenaConfirmFight>
{
    /// <summary>
    /// The entry currently shown; it stays null until the first successful `init`, and both fight
    /// and refresh handlers do nothing while it is null.
    /// </summary>
    private WCGEquitableArenaInfo _m_dEquitableArenaInfo = null;

    private WCGGGUIWndCommonItemGrid _m_wMaxRewardGrid = null;

    private WCGGGUIWndCommonItemGrid _m_wMinHaveRewardGrid = null;

    private WCGGGUIWndCommonItemGrid _m_wLongPressMaxRewardGrid = null;

    private WCGGGUIWndCommonItemGrid _m_wLongPressMinHaveRewardGrid = null;

    private WCGGuiWndSprite _m_wCurrencyIcon = null;

    /// <summary>
    /// Filled by reference from `getPriceAndEnoughState` in `_chgChanllengeCostShow`; it is only as
    /// fresh as the last cost redraw.
    /// </summary>
    private bool _m_bIsEnough = false;
    /// <summary>
    /// The challenge label's colour from the prefab, restored when the player can afford the cost.
    /// </summary>
    private Color _m_cRefColor;

    private WCGGuiWndTexture _m_wtImage = null;
    public WCGGGUIWndEquitableArenaConfirmFight(WCGGGUIMonoEquitableArenaConfirmFight _wnd) : base(_wnd)
    { }

    protected override void _onShowWnd()
    {

    }

    protected override void _onHideWnd()
    {

    }

    protected override void _onReset()
    {
        // Reset frees the loaded textures and clears the grids but keeps every wrapper for reuse.
        if(_m_wtImage != null)
        {
            _m_wtImage.discardTexture();
        }

        if(_m_wMaxRewardGrid != null)
        {
            _m_wMaxRewardGrid.resetWnd();
        }

        if(_m_wMinHaveRewardGrid != null)
        {
            _m_wMinHaveRewardGrid.resetWnd();
        }

        if(_m_wLongPressMaxRewardGrid != null)
        {
            _m_wLongPressMaxRewardGrid.resetWnd();
        }

        if(_m_wLongPressMinHaveRewardGrid != null)
        {
            _m_wLongPressMinHaveRewardGrid.resetWnd();
        }

        if(_m_wCurrencyIcon != null)
        {
            _m_wCurrencyIcon.discardTexture();
        }
    }

    protected override void _onDiscard()
    {
        if(_m_wtImage != null)
        {
            _m_wtImage.discard();
        }
        _m_wtImage = null;

        if(_m_wMaxRewardGrid != null)
        {
            _m_wMaxRewardGrid.discard();
        }
        
        if(_m_wMinHaveRewardGrid != null)
        {
            _m_wMinHaveRewardGrid.discard();
        }
        
        if(_m_wLongPressMaxRewardGrid != null)
        {
            _m_wLongPressMaxRewardGrid.discard();
        }
        
        if(_m_wLongPressMinHaveRewardGrid != null)
        {
            _m_wLongPressMinHaveRewardGrid.discard();
        }
        
        if(_m_wCurrencyIcon != null)
        {
            _m_wCurrencyIcon.discard();
        }
        _m_wLongPressMaxRewardGrid = null;
        _m_wLongPressMinHaveRewardGrid = null;
        _m_wCurrencyIcon = null;
        _m_wMaxRewardGrid = null;
        _m_wMinHaveRewardGrid = null;

        // The refresh message is registered in `_onWndInitDone` rather than on show, so it stays
        // active while hidden and is removed only here.
        WinMsg.UnregisterMsg(WinMsgType.EQUITABLE_INFO_REFRESH, _onRefreshEquitableInfo);
        WinMsg.UnregisterMsg(WinMsgType.UPDATE, _update);
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        if (null != wnd.chanllegeImage)
        {
            _m_wtImage = new WCGGuiWndTexture(wnd.chanllegeImage);
        }

        if (null != wnd.maxRewardGridMono)
        {
            _m_wMaxRewardGrid = new WCGGGUIWndCommonItemGrid(wnd.maxRewardGridMono);
        }

        if(null != wnd.minRewardGridMono)
        {
            _m_wMinHaveRewardGrid = new WCGGGUIWndCommonItemGrid(wnd.minRewardGridMono);
        }

        if (wnd.btnPressMaxRewardGridMono != null)
        {
            _m_wLongPressMaxRewardGrid = new WCGGGUIWndCommonItemGrid(wnd.btnPressMaxRewardGridMono);
        }

        if (wnd.btnPressMinRewardGridMono != null)
        {
            _m_wLongPressMinHaveRewardGrid = new WCGGGUIWndCommonItemGrid(wnd.btnPressMinRewardGridMono);
        }

        // Unlike the other wrappers, this one is built without checking `currencyImage` for null.
        _m_wCurrencyIcon = new WCGGuiWndSprite(wnd.currencyImage);

        ALUGUICommon.combineBtnClick(wnd.FightBtn, _onConfirmFightBtnClick);
        ALUGUICommon.combineBtnClick(wnd.goBackBtn, _onBackBtnClick);
        ALUGUICommon.combineBtnClick(wnd.quiteBtn, _onBackBtnClick);
        // Each reward button has two handlers. Releasing it hides the detail grid through the
        // press handler. A long press or a click on the separate click buttons toggles that same
        // grid.
        ALUGUICommon.combineBtnPress(wnd.btnPreseMaxReward, _btnPressMaxRewardButton);
        ALUGUICommon.combineBtnPress(wnd.btnPreseMinReward, _btnPressMinRewardButton);
        ALUGUICommon.combineBtnLongPress(wnd.btnPreseMaxReward, _onLongPressMaxRewardButton);
        ALUGUICommon.combineBtnLongPress(wnd.btnPreseMinReward, _onLongPressMinRewardButton);
        ALUGUICommon.combineBtnClick(wnd.btnClickMaxReward,_onLongPressMaxRewardButton);
        ALUGUICommon.combineBtnClick(wnd.btnClickMinReward, _onLongPressMinRewardButton);


        WinMsg.RegisterMsg(WinMsgType.EQUITABLE_INFO_REFRESH, _onRefreshEquitableInfo);
        // Captured once, after all binding, as the reference colour used in
        // `_chgChanllengeCostShow`.
        _m_cRefColor = wnd.chanllegeText.color;
    }

    // 信息更改
    private void _onRefreshEquitableInfo(params object[] _objs)
    {
        WCGEquitableArenaInfo _info = _objs[0] as WCGEquitableArenaInfo;
        if(_info == null || _m_dEquitableArenaInfo == null)
        {
            return;
        }

        // Updates for other arena types are ignored. `init` is called without `_show`, so the
        // panel's visibility does not change.
        if(_info.EquitableArenaType == _m_dEquitableArenaInfo.EquitableArenaType)
        {
            init(_info);
        }
    }

    // 按钮按下状态监听
    private void _btnPressMaxRewardButton(bool _press, PointerEventData _pressInfo)
    {
        // Only the release (`_press` false) is handled; pressing down does nothing here.
        if (_press != true)
        {
            if (_m_wLongPressMaxRewardGrid != null && _m_wLongPressMaxRewardGrid.isShow)
            {
                _m_wLongPressMaxRewardGrid.hideWnd();
            }
        }
    }

    private void _btnPressMinRewardButton(bool _press, PointerEventData _pressInfo)
    {
        if (_press != true)
        {
            if (_m_wLongPressMinHaveRewardGrid != null && _m_wLongPressMinHaveRewardGrid.isShow)
            {
                _m_wLongPressMinHaveRewardGrid.hideWnd();
            }
        }
    }

    private void _onLongPressMaxRewardButton(GameObject _bo)
    {
        if(_m_wLongPressMaxRewardGrid == null)
        {
            return;
        }
        // Toggle: a first long press or click shows the detail grid, a second one hides it.
        if (_m_wLongPressMaxRewardGrid.isShow != true)
        {
            _m_wLongPressMaxRewardGrid.showWnd();
        }
        else
        {
            _m_wLongPressMaxRewardGrid.hideWnd();
        }
    }

    private void _onLongPressMinRewardButton(GameObject _bo)
    {
        if (_m_wLongPressMinHaveRewardGrid == null)
        {
            return;
        }
        if (_m_wLongPressMinHaveRewardGrid.isShow != true)
        {
            _m_wLongPressMinHaveRewardGrid.showWnd();
        }
        else
        {
            _m_wLongPressMinHaveRewardGrid.hideWnd();
        }
    }

    private void _onLongPressMaxRewardButton()
    {
        if(_m_wLongPressMaxRewardGrid != null)
        {
            _m_wLongPressMaxRewardGrid.showWnd();
        }
    }
    private void _onLongPressMinRewardButton()
    {
        if(_m_wLongPressMinHaveRewardGrid != null)
        {
            _m_wLongPressMinHaveRewardGrid.showWnd();
        }
    }
    // 响应返回按钮点击
    private void _onBackBtnClick(GameObject _go)
    {
        WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
    }

    //响应确认挑战按钮
    private void _onConfirmFightBtnClick(GameObject _go)
    {
        if(_m_dEquitableArenaInfo == null)
        {
            return;
        }

        // Fighting is allowed with free tries left, or with zero free tries and enough currency. A
        // negative `FreeTimes` always shows the not-enough tip.
        if (_m_dEquitableArenaInfo.FreeTimes > 0 || (_m_dEquitableArenaInfo.FreeTimes == 0 && _m_bIsEnough))
        {
            WCGSingleton<WCGEquitableArenaMgr>.instance.reqOpenEquitableArena(_m_dEquitableArenaInfo.EquitableArenaType);
            // After sending the open request, the panel is closed through the UI queue's back
            // action.
            WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
        }
        else
        {
            WCGGGUIWndCenterTips.instance.showTextInfo("#*Equitable_Arena_diamond_not_enough");
        }
    }

    /// <summary>
    /// 初始化信息
    /// </summary>
    /// <param name="_info"></param>
    public void init(WCGEquitableArenaInfo _info, bool _show = false)
    {
        if(_info == null)
        {
            return;
        }
        _m_dEquitableArenaInfo = _info;

        if(_m_wtImage != null)
        {
            // The image, texts and all four grids are redrawn from the new entry before the cost
            // and countdown are refreshed.
            _m_wtImage.setTexture(_m_dEquitableArenaInfo.ImageIndex);
            _m_wtImage.showWnd();
        }

        ALUGUICommon.setLabelTxt(wnd.equitableArenaName, WCGSingleton<WCGTextTranslate>.instance.getLanguage(_m_dEquitableArenaInfo.Name));
        ALUGUICommon.setLabelTxt(wnd.equitableArenaDesc, WCGSingleton<WCGTextTranslate>.instance.getLanguage(_m_dEquitableArenaInfo.Desc));
        // The max-reward condition label shows the target win count.
        ALUGUICommon.setLabelTxt(wnd.textMaxRewardConditonText, _m_dEquitableArenaInfo.TargetWinNum);

        if(_m_wMaxRewardGrid != null)
        {
            _m_wMaxRewardGrid.setItemList(true, _m_dEquitableArenaInfo.MaxRewardList.ToArray());
        }
        
        if(_m_wMinHaveRewardGrid != null)
        {
            _m_wMinHaveRewardGrid.setItemList(true, _m_dEquitableArenaInfo.MinRewardList.ToArray());
        }

        if(_m_wLongPressMaxRewardGrid != null)
        {
            _m_wLongPressMaxRewardGrid.setItemList(true, _m_dEquitableArenaInfo.MaxRewardDetailList.ToArray());
        }

        if (_m_wLongPressMinHaveRewardGrid != null)
        {
            _m_wLongPressMinHaveRewardGrid.setItemList(true, _m_dEquitableArenaInfo.MinRewardDetailList.ToArray());
        }

        _chgChanllengeCostShow();
        // Countdown setup comes after the cost redraw, so the free/paid widgets are already
        // correct when the timer starts.
        _changeCountDownTime();

        if (_show == true)
        {
            showWnd();
        }
    }

    #region 倒计时
    private void _changeCountDownTime()
    {
        // A `NextFreeuUseTime` of -1 means there is no countdown; the timer is neither started nor
        // registered.
        if (_m_dEquitableArenaInfo == null || _m_dEquitableArenaInfo.NextFreeuUseTime == -1f)
        {
            return;
        }

        _refreshCountdownTime();

        // Registered once while a countdown runs, and removed when it reaches zero or the window
        // is discarded.
        WinMsg.RegisterMsg(WinMsgType.UPDATE, _update);
    }
    // 倒计时状态修改
    private void _setCountDownShow()
    {
        if(wnd == null || wnd.onCountDownShowList == null)
        {
            return;
        }
        // The countdown widgets are visible only while the timer is running.
        ALUGUICommon.setGameObjEnable(wnd.onCountDownShowList, !isStopTime);
    }
    // 重置倒计时
    private void _refreshCountdownTime()
    {
        if(_m_dEquitableArenaInfo == null)
        {
            return;
        }
        // The stored time is read as a point on the `Time.realtimeSinceStartup` clock, in whole
        // seconds, and not as a duration.
        _m_lCountdownTime = (long)_m_dEquitableArenaInfo.NextFreeuUseTime;
        isStopTime = false;
        _setCountDownShow();
    }
    private long curTime = 0;
    private long lastTime = 0;
    private long _m_lCountdownTime = 0;
    private bool isStopTime = true;
    private void _update(object[] _objs)
    {
        if (isStopTime)
        {
            return;
        }

        // Remaining seconds equal the target minus elapsed real time, both truncated to whole
        // seconds. For example, with a target of 5000 and a clock of 1339.7, the result is 5000 −
        // 1339 = 3661.
        curTime = _m_lCountdownTime - (long)Time.realtimeSinceStartup;
        if (curTime <= 0)
        {
            // At zero the timer stops, unregisters itself, hides the countdown widgets and redraws
            // the cost. This lets the panel switch to the free state when the server data has
            // changed.
            isStopTime = true;
            WinMsg.UnregisterMsg(WinMsgType.UPDATE, _update);
            _setCountDownShow();
            _chgChanllengeCostShow();
            return;
        }

        // The label is rewritten only when the whole-second value changes, not on every frame.
        if (curTime != lastTime)
        {
            lastTime = curTime;
            _setCountdownTimeView(lastTime);
        }
    }
    // 设置时间
    private void _setCountdownTimeView(long _time)
    {
        if (null == wnd || _time <= 0)
        {
            return;
        }

        // Splits the seconds into hours, minutes and seconds, each padded to two digits. For 3661:
        // 3661/3600 = 1, 3661%3600/60 = 1, 3661%60 = 1, giving "01:01:01".
        ALUGUICommon.setLabelTxt(wnd.CountDownText, string.Format("{0:D2}:{1:D2}:{2:D2}", _time / 3600, _time % 3600 / 60, _time % 60));
    }
    
    #endregion



    // 改变挑战花费的显示
    private void _chgChanllengeCostShow()
    {
        if(_m_dEquitableArenaInfo == null || wnd == null)
        {
            return;
        }
        WCGShopGoodsPriceInfo _price = _m_dEquitableArenaInfo.getPriceAndEnoughState(ref _m_bIsEnough);

        // With free tries left, the price label is blanked; otherwise it shows the price amount.
        ALUGUICommon.setLabelTxt(wnd.chanllegeText, _m_dEquitableArenaInfo.FreeTimes > 0 ? string.Empty : _price.num.ToString());

        if (_m_dEquitableArenaInfo.FreeTimes <= 0)
        {
            // The price's `subId` is cast to a currency type to check the player's balance. The
            // label shows red when the balance is short and the reference colour otherwise.
            ALUGUICommon.setUIObjColor(wnd.chanllegeText, WCGSingleton<WCGPlayerResourceMgr>.instance.isResourceEnough((EWCGCurrency)(int)_price.subId, _price.num) ? _m_cRefColor: Color.red);
        }

        if (_m_wCurrencyIcon != null)
        {
            _m_wCurrencyIcon.setTexture(_price.resIcon);
            _m_wCurrencyIcon.showWnd();
        }

        if (wnd.freeChanllengeListShowList != null)
        {
            for (int i = 0; i < wnd.freeChanllengeListShowList.Count; i++)
            {
                // Free widgets show when `FreeTimes` > 0 and paid widgets only when it equals 0,
                // so a negative count hides both sets.
                ALUGUICommon.setGameObjEnable(wnd.freeChanllengeListShowList[i], _m_dEquitableArenaInfo.FreeTimes > 0);
            }
        }

        if (wnd.notFreeChanllengeListShowList != null)
        {
            for (int i = 0; i < wnd.notFreeChanllengeListShowList.Count; i++)
            {
                ALUGUICommon.setGameObjEnable(wnd.notFreeChanllengeListShowList[i], _m_dEquitableArenaInfo.FreeTimes == 0);
            }
        }
    }
}
