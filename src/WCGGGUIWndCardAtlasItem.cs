/*
 * Shows one card in the atlas grid and keeps it current. setActorRef fills the base actor view,
 * looks up the card's info and passes its state to cardStateRefresh, which swaps the
 * state-specific objects and fills chip progress, card-up progress or a countdown. While the card
 * is in the card-up countdown state, _update is hooked to the UPDATE message and redraws the timer
 * once per whole second until it reaches zero. CARD_ATLAS_STATE_CHANGE messages for the same card
 * id replace the cached info and run the refresh again, and the select button passes the cached
 * info to clickDelegate.
 */
using UnityEngine;
using System;
using GarvaFen;

public class WCGGGUIWndCardAtlasItem : _ATALUGUIBasicGridItemWnd<WCGGGUIMonoCardAtlasItem>
{
    #region field

    /// <summary>
    /// Fetched from the card manager by actor id in _setActorRef and replaced by state-change
    /// messages; actorID and actorLvlRef read through it.
    /// </summary>
    private WCGCardInfo _m_dCardInfo = null;

    /// <summary>
    /// curTime is the remaining whole seconds computed each frame; lastTime is the last value
    /// drawn, so the view changes only when the second changes.
    /// </summary>
    long curTime;
    long lastTime;
    /// <summary>
    /// Starts true and is set true again when a countdown reaches zero; _onShowWnd hooks UPDATE
    /// only while it is false.
    /// </summary>
    private bool isStopTime = true;

    /// <summary>
    /// Treated as an end moment on the seconds-since-startup clock, since _update subtracts
    /// Time.realtimeSinceStartup from it.
    /// </summary>
    private long _m_lCountdownTime;

    // 卡牌状态信息
    private EWCGCradItemState _m_eCurItemState;
    // 选中的回调
    private System.Action<WCGCardInfo> _m_dClickDelegate;

    // 基础actor显示窗口
    private WCGGGUIWndBaseActorItem _m_wActorWnd;

    private WCGGGUIWndCommonBattleResItem tempResUIItem;
    #endregion

    #region construc
    /// <summary>
    /// 构造函数.
    /// </summary>
    /// <param name="_wnd"></param>
    public WCGGGUIWndCardAtlasItem(WCGGGUIMonoCardAtlasItem _wnd) :
        base(_wnd) 
    {
        _m_dClickDelegate = null;
    }
    #endregion

    #region porperty

    public long actorID
    {
        get { return _m_dCardInfo.cardId; }
    }

    public WCGActorLevel actorLvlRef
    {
        get { return _m_dCardInfo.actorLevel; }
    }

    public System.Action<WCGCardInfo> clickDelegate
    {
        get { return _m_dClickDelegate; }
        set { _m_dClickDelegate = value; }
    }
    #endregion

    #region method
    // ==================================================
    // _override functions.
    // ==================================================

    protected override void _onShowWnd()
    {
        // 注册事件
        WinMsg.RegisterMsg(WinMsgType.CARD_ATLAS_STATE_CHANGE, _onCardStateChg);
        // A countdown still running when the item was hidden starts redrawing again on show; a
        // finished or never-started one does not.
        if (_m_eCurItemState == EWCGCradItemState.WHOLE_CARD_ON_CARD_UP && !isStopTime)
        {
            WinMsg.RegisterMsg(WinMsgType.UPDATE, _update);
        }
    }

    protected override void _onHideWnd()
    {
        // 注销事件
        WinMsg.UnregisterMsg(WinMsgType.CARD_ATLAS_STATE_CHANGE, _onCardStateChg);
        // Both subscriptions are dropped on hide, so a hidden item neither reacts to state changes
        // nor ticks its timer.
        WinMsg.UnregisterMsg(WinMsgType.UPDATE, _update);
    }

    protected override void _onReset()
    {
        if (_m_wActorWnd != null) _m_wActorWnd.resetWnd();
    }

    protected override void _onDiscard()
    {
        // UPDATE is removed here as well, because a countdown can be registered while the item is
        // shown and then discarded without a hide.
        WinMsg.UnregisterMsg(WinMsgType.UPDATE, _update);
        if (_m_wActorWnd != null) _m_wActorWnd.discard();
        _m_wActorWnd = null;
        _m_dClickDelegate = null;
    }

    protected override void _onWndInitDone()
    {
        // 如果对象是空的
        if (null == wnd) return;

        // actor指针判断
        if (null != wnd.monoBaseActor)
        {
            _m_wActorWnd = new WCGGGUIWndBaseActorItem(wnd.monoBaseActor);
        }

        // 绑定按钮
        ALUGUICommon.combineBtnClick(wnd.btnSelect, _onClickSelectButton);
        // Starting from NONE gives _changeStateShow a known old state to hide the first time a
        // real state arrives.
        _m_eCurItemState = EWCGCradItemState.NONE;
        _changeStateShow(_m_eCurItemState);
    }

    // ==================================================
    // custom functions.
    // ==================================================
    
    /// <summary>
    /// 设置actorRef.
    /// </summary>
    /// <param name="_actorRef"></param>
    public void setActorRef(WCGActorRefObj _actorRef, WCGActorLevel _actorLvlRef)
    {
        _setActorRef(_actorRef, _actorLvlRef);
    }

    protected void _setActorRef(WCGActorRefObj _actorRef, WCGActorLevel _actorLvlRef)
    {
        // Either reference missing clears the item instead of showing partial data.
        if (_actorRef == null || _actorLvlRef == null)
        {
            resetWnd();
            return;
        }

        // The base actor view is updated before the card lookup, so it still changes even when no
        // card info is found below.
        if (_m_wActorWnd != null)
            _m_wActorWnd.setActorRef(_actorRef, _actorLvlRef);

        // 等级
        // 设置卡牌的详细信息
        _m_dCardInfo = WCGCardInfoMgr.instance.getCardInfo(_actorRef.id);

        // Without card info the level label and state visuals keep whatever they showed before.
        if (_m_dCardInfo == null)
            return;

        ALUGUICommon.setLabelTxt(wnd.cardLevelText, WCGTextTranslate.instance.getLanguage("#*Level", _m_dCardInfo.cardLevel));

        cardStateRefresh(_m_dCardInfo.CardState);
    }

    /// <summary>
    /// 用来检查是否需要开始更新，状态是否有修改
    /// </summary>
    /// <param name="_state"></param>
    private void _reCheckCountDownTimeStete(EWCGCradItemState _state) 
    {
        if (_state != EWCGCradItemState.WHOLE_CARD_ON_CARD_UP)
        {
            WinMsg.UnregisterMsg(WinMsgType.UPDATE, _update);
        }
    }

    public void cardStateRefresh(EWCGCradItemState _state)
    {
        // For any state other than the countdown, the UPDATE hook is removed first so an old timer
        // cannot keep writing to the view.
        _reCheckCountDownTimeStete(_state);

        _changeStateShow(_state);

        // Chip states fill the remaining-use count and the chip bar; for example, 3 of 10 chips
        // gives a bar of 0.3 and the text "3/10".
        if (_state == EWCGCradItemState.CHIP_CAN_COMPOSITE || _state == EWCGCradItemState.CHIP_CAN_NOT_COMPOSITE)
        {
            if (_m_dCardInfo == null)
            {
                return;
            }

            ALUGUICommon.setLabelTxt(wnd.txtLeftUseTimes, _m_dCardInfo.canUseNum);
            ALUGUICommon.setSliderScale(wnd.sldChipProgress, _m_dCardInfo.chipNum * 1.0f / _m_dCardInfo.chipCombineNum);
            ALUGUICommon.setLabelTxt(wnd.txtChipProgress, string.Format("{0}/{1}", _m_dCardInfo.chipNum, _m_dCardInfo.chipCombineNum));
        }
        else if (_state == EWCGCradItemState.WHOLE_CARD_CAN_NOT_CARD_UP
                || _state == EWCGCradItemState.WHOLE_CARD_NOT_CARD_UP
                 || _state == EWCGCradItemState.WHOLE_CARD_CARD_UP_COMPLETE)
        {
            // Whole-card states need the current card-up row; without it only the state visuals
            // change.
            if (_m_dCardInfo == null || _m_dCardInfo.cardUpRef == null)
            {
                return;
            }

            // With no next card-up level the bar is full and the max text is shown instead of a
            // count.
            if (_m_dCardInfo.nextLevelCardUpRef == null)
            {
                ALUGUICommon.setSliderScale(wnd.sldCardProgress, 1.0f);
                ALUGUICommon.setLabelTxt(wnd.txtCardProgress, WCGTextTranslate.instance.getLanguage("#*card_up_max"));
            }
            else
            {
                // Progress is chips held over chips the current card-up needs, e.g. 12 of 20 gives
                // 0.6 and "12/20".
                ALUGUICommon.setSliderScale(wnd.sldCardProgress, _m_dCardInfo.chipNum * 1.0f / _m_dCardInfo.cardUpRef.chip_num);
                ALUGUICommon.setLabelTxt(wnd.txtCardProgress, string.Format("{0}/{1}", _m_dCardInfo.chipNum, _m_dCardInfo.cardUpRef.chip_num));
            }
        }
        else if (_state == EWCGCradItemState.WHOLE_CARD_ON_CARD_UP)
        {
            // Every other state, NONE included, only changes the visuals above.
            _changeCountDownTime(_state);
        }
    }

    /// <summary>
    /// 根据状态来改变显示显示效果.
    /// </summary>
    private void _changeStateShow(EWCGCradItemState _state)
    {
        if (null == wnd)
            return;

        // Both lookups are keyed by state; the current state is read before it is overwritten
        // below.
        WCGGGUIMonoCardInfoItemStateInfo oldStateInfo = wnd.getCardItemStateInfo(_m_eCurItemState);
        WCGGGUIMonoCardInfoItemStateInfo newStateInfo = wnd.getCardItemStateInfo(_state);

        // 隐藏旧状态物体和灰色状态
        _hideStateInfo(oldStateInfo);
        // Hiding comes before showing, so an object or image used by both the old and the new
        // state ends up enabled and grayed.
        _showStateInfo(newStateInfo);

        // The state is recorded only after the swap, which is why the NONE start in _onWndInitDone
        // matters.
        _m_eCurItemState = _state;
    }

    /// <summary>
    /// 显示状态信息.
    /// </summary>
    /// <param name="_stateInfo">状态信息.</param>
    protected void _showStateInfo(WCGGGUIMonoCardInfoItemStateInfo _stateInfo)
    {
        if (_stateInfo == null) return;

        for (int i = 0; i < _stateInfo.enableGo.Count; ++i)
            ALUGUICommon.setGameObjEnable(_stateInfo.enableGo[i]);

        for (int i = 0; i < _stateInfo.grayList.Count; ++i)
            WCGGameCommonInfo.grayImage(_stateInfo.grayList[i]);
    }

    /// <summary>
    /// 隐藏状态信息.
    /// </summary>
    /// <param name="_stateInfo">状态信息.</param>
    protected void _hideStateInfo(WCGGGUIMonoCardInfoItemStateInfo _stateInfo)
    {
        if (_stateInfo == null) return;

        for (int i = 0; i < _stateInfo.enableGo.Count; ++i)
            ALUGUICommon.setGameObjDisable(_stateInfo.enableGo[i]);

        for (int i = 0; i < _stateInfo.grayList.Count; ++i)
            WCGGameCommonInfo.disgrayImage(_stateInfo.grayList[i]);
    }
    #endregion

    #region collback
    /// <summary>
    /// 点击选中按钮.
    /// </summary>
    /// <param name="_go"></param>
    private void _onClickSelectButton(GameObject _go)
    {
        // The cached card info is passed as is and may be null if no card was found for this item.
        if (_m_dClickDelegate != null)
            _m_dClickDelegate(_m_dCardInfo);
    }

    /// <summary>
    /// 卡片CD倒计时.
    /// </summary>
    /// <param name="_objs"></param>
    private void _update(object[] _objs)
    {
        if (isStopTime)
        {
            return;
        }

        // Casting truncates the startup time to whole seconds; for example, an end of 5000 at time
        // 4100.7 gives 900 seconds left.
        curTime = _m_lCountdownTime - (long)Time.realtimeSinceStartup;

        // At zero the timer stops and unhooks itself; the last drawn value stays on screen because
        // zero is never drawn.
        if (curTime <= 0)
        {
            isStopTime = true;
            WinMsg.UnregisterMsg(WinMsgType.UPDATE, _update);
            return;
        }

        // Frames inside the same second are skipped, so the label and bar are rewritten about once
        // per second.
        if (curTime != lastTime)
        {
            lastTime = curTime;
            _setCountdownTimeView(lastTime);
        }
    }

    private void _refreshCountdownTime()
    {
        // The end moment is copied from the card info each time the countdown state is refreshed,
        // and isStopTime is cleared so _update runs.
        _m_lCountdownTime = _m_dCardInfo.CountDownTime;
        isStopTime = false;
    }

    private void _changeCountDownTime(EWCGCradItemState _state)
    {
        if (_state != EWCGCradItemState.WHOLE_CARD_ON_CARD_UP)
            return;

        _refreshCountdownTime();
        // Each call registers again; removal happens when the countdown ends, the state changes,
        // or the item is hidden or discarded (a show registers it again).
        WinMsg.RegisterMsg(WinMsgType.UPDATE, _update);
    }

    /// <summary>
    /// 设置cd时间.
    /// </summary>
    private void _setCountdownTimeView(long _time)
    {
        if (null == wnd)
            return;

        if (_time <= 0) return;

        // Seconds are split into hours, minutes and seconds with two digits each, e.g. 3725
        // becomes "01:02:05".
        ALUGUICommon.setLabelTxt(wnd.cardUpCountDownText, string.Format("{0:D2}:{1:D2}:{2:D2}",  _time / 3600, (_time % 3600) / 60, _time % 60));
        // The bar shows elapsed share of the card-up time: 900 seconds left of 3600 gives 1 - 0.25
        // = 0.75.
        ALUGUICommon.setSliderScale(wnd.sldCardUpProgress, 1.0f - _time*1.0f / _m_dCardInfo.cardUpRef.card_up_time);
    }

    /// <summary>
    /// 本卡牌情况发生改变，进行数据更新.
    /// </summary>
    /// <param name="objs"></param>
    private void _onCardStateChg(params object[] objs)
    {
        // The message's first argument is taken as the changed card info.
        WCGCardInfo tempCardInfo = (WCGCardInfo)objs[0];

        // The message is ignored unless this item already shows a card with the same id.
        if (tempCardInfo == null || _m_dCardInfo == null || _m_dCardInfo.cardId != tempCardInfo.cardId)
            return;

        _m_dCardInfo = tempCardInfo;

        ALUGUICommon.setLabelTxt(wnd.cardLevelText, WCGTextTranslate.instance.getLanguage("#*Level", _m_dCardInfo.cardLevel));

        // The level label and state are refreshed from the new info, which also starts or stops
        // the countdown hook.
        cardStateRefresh(_m_dCardInfo.CardState);
    }
    #endregion
}
