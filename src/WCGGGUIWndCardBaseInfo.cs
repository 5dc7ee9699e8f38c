/*
 * Fills the basic-info part of a card detail view and drives three optional child widgets: an
 * actor grid item, a hero grid item and a property grid. The children are created in
 * _onWndInitDone, each only when its mono part exists. Show, reset and discard are then forwarded
 * to whichever children exist. setCardBaseInfo writes the labels from the card's reference data,
 * makes exactly one of the two grid items visible and hands the card to the property grid.
 * openRestrainAttack forwards to the property grid.
 */
using GarvaFen;
using UnityEngine;

/// <summary>
/// 卡牌详情基本信息界面
/// </summary>
public class WCGGGUIWndCardBaseInfo : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoCardBaseInfo>
{
    private WCGGGUIWndCommonActorGridItem _m_wCommonActor;
    private WCGGGUIWndCommonActorGridItem _m_wCommonHero;
    private WCGGGUIWndCardPropertyGrid _m_wPropertySubWnd;

    private WCGCardInfo _m_ciCardInfo;

    public WCGGGUIWndCardBaseInfo(WCGGGUIMonoCardBaseInfo _wnd) : base(_wnd){}

    protected override void _onShowWnd()
    {
        if (_m_wCommonActor != null)
        {
            _m_wCommonActor.showWnd();
        }
        if (_m_wCommonHero != null)
        {
            _m_wCommonHero.showWnd();
        }
        if (_m_wPropertySubWnd != null)
        {
            _m_wPropertySubWnd.showWnd();
        }
    }

    protected override void _onHideWnd()
    {

    }


    protected override void _onReset()
    {
        if (_m_wCommonActor != null)
        {
            _m_wCommonActor.resetWnd();
        }

        if (_m_wCommonHero != null)
        {
            _m_wCommonHero.resetWnd();
        }
        if (_m_wPropertySubWnd != null)
        {
            _m_wPropertySubWnd.resetWnd();
        }
    }

    protected override void _onDiscard()
    {
        if (_m_wCommonActor != null)
        {
            _m_wCommonActor.discard();
        }
        _m_wCommonActor = null;

        if (_m_wCommonHero != null)
        {
            _m_wCommonHero.discard();
        }
        _m_wCommonHero = null;

        if (_m_wPropertySubWnd != null)
        {
            _m_wPropertySubWnd.discard();
        }
      
        _m_wPropertySubWnd = null;
    }


    /// <summary>
    /// Children are created only here, so any call made before init finishes finds them null and
    /// skips them.
    /// </summary>
    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        if (wnd.monoCommonActor != null)
        {
            _m_wCommonActor = new WCGGGUIWndCommonActorGridItem(wnd.monoCommonActor);
        }

        if (wnd.monoCommonHero != null)
        {
            _m_wCommonHero = new WCGGGUIWndCommonActorGridItem(wnd.monoCommonHero);
        }

        if (null != wnd.monoPropertyGrid)
        {
            _m_wPropertySubWnd = new WCGGGUIWndCardPropertyGrid(wnd.monoPropertyGrid);
        }
    }

    /// <summary>
    /// A null card is stored and then returns at once, which leaves the previous card's labels on
    /// screen.
    /// </summary>
    public void setCardBaseInfo(WCGCardInfo _cardInfo, bool _useHeroFrame)
    {
        _m_ciCardInfo = _cardInfo;
        if (_m_ciCardInfo == null)
        {
            return;
        }

        // Hiding is done by scaling to 0, not by deactivating. Only the visible item gets
        // setActorRef, so the hidden one keeps whatever actor it had before.
        if (_useHeroFrame)
        {
            if (_m_wCommonHero != null)
            {
                ALUGUICommon.setUIObjScale(_m_wCommonHero.rectTransform, 1.0f);
                _m_wCommonHero.setActorRef(_cardInfo);
            }
            if (_m_wCommonActor != null)
            {
                ALUGUICommon.setUIObjScale(_m_wCommonActor.rectTransform, 0.0f);
            }

        }
        else
        {
            if (_m_wCommonActor != null)
            {
                ALUGUICommon.setUIObjScale(_m_wCommonActor.rectTransform, 1.0f);
                _m_wCommonActor.setActorRef(_cardInfo);
            }

            if (_m_wCommonHero != null)
            {
                ALUGUICommon.setUIObjScale(_m_wCommonHero.rectTransform, 0.0f);
            }


        }
        ALUGUICommon.setLabelTxt(wnd.txtType, _m_ciCardInfo.actorRef.getActorTypeName());
        ALUGUICommon.setLabelTxt(wnd.txtQuality, _m_ciCardInfo.actorRef.getActorQuality());
        ALUGUICommon.setLabelTxt(wnd.txtCardInfoLocation, WCGSingleton<WCGTextTranslate>.instance.getLanguage(_m_ciCardInfo.actorRef.card_info_location));
        ALUGUICommon.setLabelTxt(wnd.txtDesc, WCGSingleton<WCGTextTranslate>.instance.getLanguage(_m_ciCardInfo.actorRef.introduce));
        // The card level goes in as the argument of the translated level text.
        ALUGUICommon.setLabelTxt(wnd.txtLevel, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*Level", _m_ciCardInfo.cardLevel));
        // A card with no race reference shows an empty race label.
        ALUGUICommon.setLabelTxt(wnd.txtRace, _m_ciCardInfo.raceRef != null ? WCGSingleton<WCGTextTranslate>.instance.getLanguage(_m_ciCardInfo.raceRef.race_name) : string.Empty);

        // The max-level marker appears only when the card state is FULL_LEVEL.
        ALUGUICommon.setGameObjEnable(wnd.goLevelMax, _m_ciCardInfo.CardState == EWCGCradItemState.FULL_LEVEL);

        if (_m_wPropertySubWnd != null)
        {
            _m_wPropertySubWnd.setPropertyList(_m_ciCardInfo, 1);
        }
    }

    /// <summary>
    /// 打开特性属性详情界面
    /// </summary>
    public void openRestrainAttack(EWCGActorPanelPropertyType _actorPanelProType)
    {
        // Does nothing when no property grid was created at init.
        if (_m_wPropertySubWnd == null)
        {
            return;
        }
        _m_wPropertySubWnd.openRestrainAttack(_actorPanelProType);
    }
}
