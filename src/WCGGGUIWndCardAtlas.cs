/*
 * Runs the card atlas screen, which hosts a race card sub-window and keeps it in step with chip
 * and unlock messages. The sub-window is built hidden in _onWndInitDone and is shown and refreshed
 * on every show of the screen. While the screen is shown, CARD_ATLAS_CHIP_CHG and
 * CARD_ATLAS_UNLOCK messages pass a card id to _onCardUpdate, which looks up the card and forwards
 * its actor and level to the sub-window. The screen also gives the tutorial a card's screen rect
 * and handles the return, locked-race tip and team-config buttons.
 */
using GarvaFen;
using UnityEngine;

public class WCGGGUIWndCardAtlas : _ATALBasicUIWnd<WCGGGUIMonoCardAtlas>
{
    private static WCGGGUIWndCardAtlas _g_instance = new WCGGGUIWndCardAtlas();

    /// <summary>
    /// 种族界面
    /// </summary>
    private WCGGGUIWndRaceCard _m_wRaceCard;

    protected WCGGGUIWndCardAtlas()
        : base(EALUIWndLayer.NORMAL)
    {
    }

    public static WCGGGUIWndCardAtlas instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUIWndCardAtlas();
            }
            return _g_instance;
        }
    }
    

    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoCardAtlas.assetPath; }
    }

    protected override string _monoObjName
    {
        get { return WCGGGUIMonoCardAtlas.objName; }
    }

    protected override ALResourceCore _resourceCore
    {
        get { return WCGGameResCore.instance; }
    }

    #region WndHandle

    /// <summary>
    /// Handlers exist only while the screen is shown, so changes made while it was hidden are
    /// picked up by the refresh below rather than by messages.
    /// </summary>
    protected override void _onShowWnd()
    {
        WinMsg.RegisterMsg(WinMsgType.CARD_ATLAS_CHIP_CHG, _onCardChipNumChg);
        WinMsg.RegisterMsg(WinMsgType.CARD_ATLAS_UNLOCK, _onCardLock);
        if (null != _m_wRaceCard)
        {
            _m_wRaceCard.showWnd();
            _m_wRaceCard.refreshWnd();
        }
    }

    protected override void _onHideWnd()
    {
        WinMsg.UnregisterMsg(WinMsgType.CARD_ATLAS_CHIP_CHG, _onCardChipNumChg);
        WinMsg.UnregisterMsg(WinMsgType.CARD_ATLAS_UNLOCK, _onCardLock);
    }

    protected override void _onReset()
    {
        if (null != _m_wRaceCard)
        {
            _m_wRaceCard.resetWnd();
        }
    }

    protected override void _onDiscard()
    {
        if (null != _m_wRaceCard)
        {
            _m_wRaceCard.discard();
        }
        _m_wRaceCard = null;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        // 种族界面
        if (null != wnd.monoRaceCard)
        {
            _m_wRaceCard = new WCGGGUIWndRaceCard(wnd.monoRaceCard);
            _m_wRaceCard.hideWnd();
        }

        ALUGUICommon.combineBtnClick(wnd.btnReturn, _onClickReturnBtn);
        ALUGUICommon.combineBtnClick(wnd.btnLockRaceTip, _onClickLockRaceTipBtn);
    }

    /// <summary>
    /// 英雄卡片信息更新
    /// </summary>
    private void _onCardUpdate(long _cardId)
    {
        // A card id with no info is ignored.
        WCGCardInfo _cardInfo = WCGSingleton<WCGCardInfoMgr>.instance.getCardInfo(_cardId);

        if (null == _cardInfo)
        {
            return;
        }
        
        if (null != _m_wRaceCard)
        {
            _m_wRaceCard.onCardUpdate(_cardInfo.actorRef, _cardInfo.actorLevel);
        }
    }
    #endregion

    /// <summary>
    /// The screen rect of card _id in the race view, for the tutorial to highlight; false when it is not shown.
    /// </summary>
    public bool getUIRectWithActorID(long _id, out Rect _rect)
    {
        return _AWCGTutorialNoticeRectDealer.getUIRect(null == _m_wRaceCard ? null : _m_wRaceCard.getItemGameObj(_id), out _rect);
    }

    #region ClickHandle
    private void _onClickReturnBtn(GameObject _go)
    {
        _ATWCGBasicUIScene<WCGGGUISceneCardAtlas>.instance.executeBackAction();
    }

    private void _onClickLockRaceTipBtn(GameObject _go)
    {
        WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*Coming_soon"));
    }

    /// <summary>
    /// 卡组方案按钮：打开该编队配置的卡池编辑（不是出战）
    /// </summary>
    public void onTeamConfigBtnClick(long _teamConfigID)
    {
        // Opens the team editor addition scene for this configuration, with the remaining
        // arguments null, null and false.
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneTeamEditor>.instance.EnterScene(_teamConfigID, null, null, false);
    }
    #endregion
    //======================================================================================
    #region MSG

    private void _onCardChipNumChg(params object[] _objs)
    {
        // A chip-change message carries the card id as its third argument, cast to long.
        _onCardUpdate( (long)_objs[2] );
    }

    private void _onCardLock(params object[] _objs)
    {
        // An unlock message carries the card id as its first argument.
        _onCardUpdate( (long)_objs[0]);
    }
    #endregion
}
