/*
 * Runs a single shared window for picking a card to donate, placed on the normal layer and loaded
 * from the mono's asset path through the game resource core. It owns one race-card sub-window,
 * which is created hidden at init and then shown and refreshed each time this window is shown.
 * While the window is visible, card-atlas chip-count and unlock messages are turned into a card
 * id. That card's actor reference and level are then passed on to the race card. The return button
 * rolls the GUI queue back, and the locked-race tip button only shows a translated notice.
 */
using GarvaFen;
using UnityEngine;

public class WCGGGUIWndDonateSelectCard : _AWCGGGUIBasicWnd<WCGGGUIMonoDonateSelectCard>
{
    /// <summary>
    /// The instance is created when the class is first used; the getter rebuilds it only if the
    /// field has become null.
    /// </summary>
    private static WCGGGUIWndDonateSelectCard _g_instance = new WCGGGUIWndDonateSelectCard();

    private WCGGGUIWndDonateSelectRaceCard _m_wRaceCard = null;

    protected WCGGGUIWndDonateSelectCard()
        : base(EALUIWndLayer.NORMAL)
    {
    }

    public static WCGGGUIWndDonateSelectCard instance
    {
        get
        {
            if (WCGGGUIWndDonateSelectCard._g_instance == null)
            {
                WCGGGUIWndDonateSelectCard._g_instance = new WCGGGUIWndDonateSelectCard();
            }
            return WCGGGUIWndDonateSelectCard._g_instance;
        }
    }

    /// <summary>
    /// Exposes the race-card sub-window; it is null before init, after discard, or when the mono
    /// has no monoRaceCard.
    /// </summary>
    public WCGGGUIWndDonateSelectRaceCard raceCard
    {
        get { return this._m_wRaceCard; }
    }

    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoDonateSelectCard.assetPath; }
    }
    protected override string _monoObjName
    {
        get { return WCGGGUIMonoDonateSelectCard.objName; }
    }
    protected override ALResourceCore _resourceCore
    {
        get { return WCGGameResCore.instance; }
    }

    protected override void _onShowWnd()
    {
        WinMsg.RegisterMsg(WinMsgType.CARD_ATLAS_CHIP_CHG, this._onCardChipNumChg);
        WinMsg.RegisterMsg(WinMsgType.CARD_ATLAS_UNLOCK, this._onCardLock);

        if (this._m_wRaceCard != null)
        {
            this._m_wRaceCard.showWnd();
            // Refreshing after showing makes the race card reflect card changes that happened
            // while this window was hidden, since card messages are only received while it is
            // visible.
            this._m_wRaceCard.refreshWnd();
        }
    }

    protected override void _onHideWnd()
    {
        WinMsg.UnregisterMsg(WinMsgType.CARD_ATLAS_CHIP_CHG, this._onCardChipNumChg);
        WinMsg.UnregisterMsg(WinMsgType.CARD_ATLAS_UNLOCK, this._onCardLock);
    }

    protected override void _onReset()
    {
        if (this._m_wRaceCard != null)
        {
            this._m_wRaceCard.resetWnd();
        }
    }

    protected override void _onDiscard()
    {
        if (this._m_wRaceCard != null)
        {
            this._m_wRaceCard.discard();
        }
        this._m_wRaceCard = null;
    }

    protected override void _onWndInitDone()
    {
        if (this.wnd == null)
        {
            return;
        }
        if (this.wnd.monoRaceCard != null)
        {
            this._m_wRaceCard = new WCGGGUIWndDonateSelectRaceCard(this.wnd.monoRaceCard);
            // The race card starts hidden so it is not visible before _onShowWnd shows and
            // refreshes it.
            this._m_wRaceCard.hideWnd();
        }

        ALUGUICommon.combineBtnClick(this.wnd.btnReturn, this._onClickReturnBtn);
        ALUGUICommon.combineBtnClick(this.wnd.btnLockRaceTip, this._onClickLockRaceTipBtn);
    }

    private void _onCardUpdate(long _cardId)
    {
        WCGCardInfo _cardInfo = WCGSingleton<WCGCardInfoMgr>.instance.getCardInfo(_cardId);
        // An unknown card id is ignored, so the race card is not touched.
        if (_cardInfo == null)
        {
            return;
        }
        if (this._m_wRaceCard != null)
        {
            this._m_wRaceCard.onCardUpdate(_cardInfo.actorRef, _cardInfo.actorLevel);
        }
    }

    private void _onClickReturnBtn(GameObject _go)
    {
        WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
    }

    private void _onClickLockRaceTipBtn(GameObject _go)
    {
        WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*Coming_soon"));
    }

    private void _onCardChipNumChg(params object[] _objs)
    {
        // The chip-change message carries the card id as its third argument, while the unlock
        // message carries it as its first; both must be long.
        _onCardUpdate((long)_objs[2]);
    }

    private void _onCardLock(params object[] _objs)
    {
        _onCardUpdate((long)_objs[0]);
    }
}
