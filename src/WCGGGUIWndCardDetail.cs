/*
 * Singleton detail popup on the addition layer for one card: its icon, translated name, type,
 * quality, race and special type, plus a property grid. _onWndInitDone wraps the grid and icon
 * image and binds both close buttons. setCardDetail fills everything from the card's actorRef and
 * resets the window when the card or its actorLevel is null. Closing exits the current state of
 * the card-info addition scene.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIWndCardDetail
    : GarvaFen._ATALBasicUIWnd<WCGGGUIMonoCardDetail>
{
    #region singleton

    /// <summary>
    /// Created eagerly behind a protected constructor; the instance getter rebuilds it if the
    /// static becomes null.
    /// </summary>
    private static WCGGGUIWndCardDetail 
        _g_instance = new WCGGGUIWndCardDetail();

    protected WCGGGUIWndCardDetail()
        : base( GarvaFen.EALUIWndLayer.ADDITION )
    { }

    public static WCGGGUIWndCardDetail instance {
        get {
            if( _g_instance == null )
                _g_instance = new WCGGGUIWndCardDetail();

            return _g_instance;
        }
    }

    #endregion //singleton

    protected override string _monoAssetPath {
        get { return WCGGGUIMonoCardDetail.assetPath; }
    }

    protected override string _monoObjName {
        get { return WCGGGUIMonoCardDetail.objName; }
    }

    protected override GarvaFen.ALResourceCore _resourceCore {
        get { return WCGGameResCore.instance; }
    }

    protected override void _onShowWnd()
    {
      
    }

    protected override void _onHideWnd()
    {
      
    }

    /**
     * 重置窗体
     */

    protected override void _onReset()
    {
      // Reset keeps the grid and the icon wrapper for reuse and only clears them.
      if(_m_wPropertySubWnd != null )
        _m_wPropertySubWnd.resetWnd();

      if(_m_wIconWnd != null )
      _m_wIconWnd.discardTexture();
    }

    /**
     * 销毁窗体
     */

    protected override void _onDiscard()
    {
      // Discard destroys the grid and releases the icon texture before dropping both references.
      if(_m_wPropertySubWnd != null )
        _m_wPropertySubWnd.discard();
      _m_wPropertySubWnd = null;

      if(_m_wIconWnd != null )
        _m_wIconWnd.discardTexture();
      _m_wIconWnd = null;
    }

    /**
     * 窗体初始化完成
     */

    protected override void _onWndInitDone()
    {
        if( null == wnd )
            return;

        if( null != wnd.monoPropertyGrid )
            _m_wPropertySubWnd = new WCGGGUIWndCardPropertyGrid( wnd.monoPropertyGrid );

        if( null != wnd.imgArms )
            _m_wIconWnd = new WCGGuiWndTexture( wnd.imgArms );

        // btnClose and btnCloseOnBlur share one handler, so both close the window the same way.
        GarvaFen.ALUGUICommon.combineBtnClick(
            wnd.btnClose, _onClickCloseBtn );
        GarvaFen.ALUGUICommon.combineBtnClick(
            wnd.btnCloseOnBlur, _onClickCloseBtn );
    }

    private WCGGuiWndTexture _m_wIconWnd = null;

    private WCGActorRefObj _m_ActorRef = null;
    
    private WCGGGUIWndCardPropertyGrid _m_wPropertySubWnd;
    //养成
    private WCGActorLevel _m_actorLevel;
  
    /// <summary>
    /// A null card, or a card with no actorLevel, resets the window. _m_actorLevel is used only for
    /// that check here; the visible fields come from actorRef.
    /// </summary>
    public void setCardDetail(WCGCardInfo _cardInfo)
    {
        if( null == _cardInfo )
        {
            resetWnd();
            return;
        }

        _m_actorLevel = _cardInfo.actorLevel;
        if(_m_actorLevel == null)
        {
            resetWnd();
            return;
        }

        _m_ActorRef = _cardInfo.actorRef;

        if( null != _m_wIconWnd && null != _m_ActorRef )
            _m_wIconWnd.setTexture( _m_ActorRef.icon );

        GarvaFen.ALUGUICommon.setLabelTxt( wnd.txtName,
            WCGSingleton<WCGTextTranslate>.instance
                .getLanguage( _m_ActorRef.name ) );

        GarvaFen.ALUGUICommon.setLabelTxt( wnd.txtType, _m_ActorRef.getActorTypeName() );
        GarvaFen.ALUGUICommon.setLabelTxt( wnd.txtQuality, _m_ActorRef.getActorQuality() );

        // A race id with no entry in raceMap leaves the race label empty.
        WCGRaceRefObj raceRef = WCGSingleton<WCGRefCoreMgr>.instance.raceMap
        .getRef(_m_ActorRef.raceId);
        GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtRace
            , null != raceRef ? WCGSingleton<WCGTextTranslate>.instance.getLanguage(raceRef.race_name) : string.Empty);

      GarvaFen.ALUGUICommon.setLabelTxt( wnd.txtSpecialType, _m_ActorRef.getActorSpeacialTypeDesc() );


      //detail
      _m_wPropertySubWnd.showWnd();
      // The grid is shown before setPropertyList fills it from the card.
      _m_wPropertySubWnd.setPropertyList(_cardInfo, 2);
    }

    #region ui event

    private void _onClickCloseBtn( GameObject _go )
    {
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCardInfo>.instance
            .exitCurState();
    }

  #endregion // ui event
}
