/*
 * Renders one arena card in the list and routes its button: a card that has not started opens the
 * start confirmation, and a started one opens the detail panel. initItem fills the texts, slider
 * and rewards, then _judgeFightShowType switches between the in-progress view, with next and
 * already-earned rewards, and the entry view, with max rewards, the free or paid state and a price
 * coloured by affordability. The card listens for EQUITABLE_INFO_REFRESH from init until discard
 * and reruns initItem for its own arena type. Its countdown follows the same UPDATE-driven scheme
 * as the detail panel.
 */
using UnityEngine;
using GarvaFen;

/// <summary>
/// 展示界面物品
/// </summary>
public class WCGGGUIWndEquitableArenaItem : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoEquitableArenaItem>
{
    private WCGEquitableArenaInfo _m_dEquitableArenaInfo;

    //图片
    private WCGGuiWndTexture _m_wtImage;
    private WCGGuiWndSprite _m_wCurrencyIcon;
    private bool _m_bIsEnough;

    //物品列表
    private WCGGGUIWndCommonItemGrid _m_wAllRewardGrid;
    private WCGGGUIWndCommonItemGrid _m_wNextRewardGrid;
    private WCGGGUIWndCommonItemGrid _m_wAlreadyHaveRewardGrid;

    //倒计时
    private bool isStopTime = true;
    /// <summary>
    /// lastTime keeps the last whole-second value shown, so the label is rewritten only when it
    /// changes.
    /// </summary>
    private long curTime, lastTime;
    private long _m_lCountdownTime;
    /// <summary>
    /// Original colour of the price text, taken once at init so it can be restored after the text
    /// was turned red for an unaffordable price.
    /// </summary>
    private Color _m_cRefColor;

    public WCGGGUIWndEquitableArenaItem(WCGGGUIMonoEquitableArenaItem _wnd) : base(_wnd)
    {

    }

    protected override void _onShowWnd()
    {
        
    }

    protected override void _onHideWnd()
    {
        // Only the UPDATE callback is dropped; isStopTime stays false, and a later initItem with a
        // countdown time registers the callback again.
        if (!isStopTime)
            _reCheckCountDownTimeStete();
    }

    protected override void _onReset()
    {
        if (_m_wtImage != null)
        {
            _m_wtImage.discardTexture();
        }
        if(_m_wAllRewardGrid != null)
        {
            _m_wAllRewardGrid.resetWnd();
        }
        if(_m_wNextRewardGrid != null)
        {
            _m_wNextRewardGrid.resetWnd();
        }
        if(_m_wAlreadyHaveRewardGrid != null)
        {
            _m_wAlreadyHaveRewardGrid.resetWnd();
        }
        if(_m_wCurrencyIcon != null)
        {
            // Reset drops textures but keeps the wrappers, so the same card can be filled again by
            // initItem.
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
        if(_m_wAllRewardGrid != null)
        {
            _m_wAllRewardGrid.discard();
        }
        if(_m_wNextRewardGrid != null)
        {
            _m_wNextRewardGrid.discard();
        }
        if(_m_wAlreadyHaveRewardGrid != null)
        {
            _m_wAlreadyHaveRewardGrid.discard();
        }
        _m_wAllRewardGrid = null;
        _m_wNextRewardGrid = null;
        _m_wAlreadyHaveRewardGrid = null;
        if(_m_wCurrencyIcon != null)
        {
            _m_wCurrencyIcon.discard();
        }
        _m_wCurrencyIcon = null;
        // Pairs with the registration in _onWndInitDone, so a discarded card stops receiving
        // refresh messages.
        WinMsg.UnregisterMsg(WinMsgType.EQUITABLE_INFO_REFRESH, _onRefreshEquitableInfo);
    }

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

        if(null != wnd.maxRewardGridMono)
        {
            _m_wAllRewardGrid = new WCGGGUIWndCommonItemGrid(wnd.maxRewardGridMono);
        }

        if(null != wnd.nextWinRewardGridMono)
        {
            _m_wNextRewardGrid = new WCGGGUIWndCommonItemGrid(wnd.nextWinRewardGridMono);
        }

        if(null != wnd.alreadyHaveRewardGridMono)
        {
            _m_wAlreadyHaveRewardGrid = new WCGGGUIWndCommonItemGrid(wnd.alreadyHaveRewardGridMono);
        }

        // Unlike the other children, the currency sprite wrapper is created without a null check
        // on currencyImage.
        _m_wCurrencyIcon = new WCGGuiWndSprite(wnd.currencyImage);

        ALUGUICommon.combineBtnClick(wnd.fightBtn, _onConfrimBtnClick);

        // chanllegeText must be bound here, because its colour is read before any recolouring.
        _m_cRefColor = wnd.chanllegeText.color;

        WinMsg.RegisterMsg(WinMsgType.EQUITABLE_INFO_REFRESH, _onRefreshEquitableInfo);
    }

    /// <summary>
    /// Routing depends only on IsStart; the detail panel's init hides itself again if the balance
    /// box was already taken.
    /// </summary>
    private void _onConfrimBtnClick(GameObject _go)
    {
        if(_m_dEquitableArenaInfo == null)
        {
            return;
        }
        if(!_m_dEquitableArenaInfo.IsStart)
        {
            WCGGGUIWndEquitableArena.instance.beginChanllengeConfirm(_m_dEquitableArenaInfo);
        }
        else
        {
            WCGGGUIWndEquitableArena.instance.enterEquitableArenaDetail(_m_dEquitableArenaInfo);
        }
    }

    /// <summary>
    /// Also reached from _onRefreshEquitableInfo, so each call overwrites the texts, grids and view
    /// state from the new info.
    /// </summary>
    public void initItem(WCGEquitableArenaInfo _info)
    {
        if (_info == null)
        {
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
        // Slider ratio of wins; for example, 3 of 5 gives 0.6.
        ALUGUICommon.setSliderScale(wnd.winNumSlider, (float)_m_dEquitableArenaInfo.CurWinNum / (float)_m_dEquitableArenaInfo.TargetWinNum);
        ALUGUICommon.setLabelTxt(wnd.winNumScaleText, string.Format("{0}/{1}", _m_dEquitableArenaInfo.CurWinNum, _m_dEquitableArenaInfo.TargetWinNum));
        ALUGUICommon.setLabelTxt(wnd.winNumText, _m_dEquitableArenaInfo.CurWinNum);

        // The returned price feeds the entry view; a null price skips the currency icon and price
        // text updates.
        _judgeFightShowType(_m_dEquitableArenaInfo.getPriceAndEnoughState(ref _m_bIsEnough));
        
        _changeCountDownTime();
    }

    #region 倒计时
    private void _setCountDownShow()
    {
        if (wnd == null || wnd.onCountDownShowList == null)
            return;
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

        // Whole-second remainder; for example, a target of 500 and 437.8 seconds since startup
        // leave 63.
        curTime = _m_lCountdownTime - (long)Time.realtimeSinceStartup;

        // At zero the card stops its countdown, hides the countdown objects and requests a refresh
        // for its arena type.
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
        _m_lCountdownTime = (long)_m_dEquitableArenaInfo.NextFreeuUseTime;
        isStopTime = false;
        _setCountDownShow();
    }

    private void _changeCountDownTime()
    {
        // A NextFreeuUseTime of -1 means no countdown, so UPDATE is not registered.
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
        ALUGUICommon.setLabelTxt(wnd.CountDownText, WCGTimeUtil.SecondsToTime_hms(_time));
    }

    private void _onRefreshEquitableInfo(params object[] _objs)
    {
        // The refreshed info is read from the first message argument; anything that is not an
        // arena info is ignored.
        WCGEquitableArenaInfo _info = _objs[0] as WCGEquitableArenaInfo;
        if (_info == null || _m_dEquitableArenaInfo == null)
        {
            return;
        }
        // Every card receives each refresh, and only the card with the same arena type
        // reinitialises.
        if(_info.EquitableArenaType  == _m_dEquitableArenaInfo.EquitableArenaType)
            initItem(_info);
    }
       

    #endregion
    /// <summary>
    /// In progress means started without the balance box taken. That view fills the next and
    /// already-earned reward grids; every other case fills the max rewards, the free or paid
    /// objects and the price.
    /// </summary>
    private void _judgeFightShowType(WCGShopGoodsPriceInfo _goodsPriceInfo)
    {
        if(_m_dEquitableArenaInfo == null)
        {
            return;
        }

        _chgFightShow();

        if(_m_dEquitableArenaInfo.IsStart && !_m_dEquitableArenaInfo.HasGotBalanceBox)
        {
            if(_m_wNextRewardGrid != null && _m_dEquitableArenaInfo.NextReward != null)
            {
                _m_wNextRewardGrid.setItemList(true, _m_dEquitableArenaInfo.NextReward.ToArray());
            }

            if(_m_wAlreadyHaveRewardGrid != null && _m_dEquitableArenaInfo.AlreadyGetRewardList != null)
            {
                _m_wAlreadyHaveRewardGrid.setItemList(true, _m_dEquitableArenaInfo.AlreadyGetRewardList.ToArray());
            }
        }
        else
        {
            if(_m_wAllRewardGrid != null && _m_dEquitableArenaInfo.MaxRewardList != null)
            {
                _m_wAllRewardGrid.setItemList(true, _m_dEquitableArenaInfo.MaxRewardList.ToArray());
            }

            if(wnd.freeChanllengeListShowList != null)
            {
                for(int i = 0; i < wnd.freeChanllengeListShowList.Count; ++i)
                {
                    // FreeTimes above 0 enables the free objects and exactly 0 enables the paid
                    // ones, so a negative value leaves both groups hidden.
                    ALUGUICommon.setGameObjEnable(wnd.freeChanllengeListShowList[i], (_m_dEquitableArenaInfo.FreeTimes > 0));
                }
            }

            if(wnd.notFreeChanllengeListShowList != null)
            {
                for(int i = 0; i < wnd.notFreeChanllengeListShowList.Count; ++i)
                {
                    ALUGUICommon.setGameObjEnable(wnd.notFreeChanllengeListShowList[i], (_m_dEquitableArenaInfo.FreeTimes == 0));
                }
            }

            if(_m_wCurrencyIcon != null && _goodsPriceInfo != null)
            {
                _m_wCurrencyIcon.setTexture(_goodsPriceInfo.resIcon);
                _m_wCurrencyIcon.showWnd();
            }

            if(_goodsPriceInfo != null)
            {
                ALUGUICommon.setLabelTxt(wnd.chanllegeText, _goodsPriceInfo.num);
                // The price text keeps the original colour when the player has num of the currency
                // given by subId, and turns red otherwise.
                ALUGUICommon.setUIObjColor(wnd.chanllegeText, WCGSingleton<WCGPlayerResourceMgr>.instance.isResourceEnough((EWCGCurrency)_goodsPriceInfo.subId,
                    _goodsPriceInfo.num, false) ? _m_cRefColor : Color.red);
            }
        }
    }

    private void _chgFightShow()
    {
        if (_m_dEquitableArenaInfo == null || wnd == null || wnd.anim == null)
        {
            return;
        }

        // Plays chanllege for an in-progress arena and noChanllege for every other state, using
        // the same test as _judgeFightShowType.
        wnd.anim.Play((_m_dEquitableArenaInfo.IsStart && !_m_dEquitableArenaInfo.HasGotBalanceBox) ? "chanllege" : "noChanllege");
    }
}
