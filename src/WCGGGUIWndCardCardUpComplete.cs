/*
 * Popup that shows cards whose card-up has completed, one at a time from a queue. _onWndInitDone
 * registers _onCardStateChg for CARD_ATLAS_STATE_CHANGE, and _onDiscard unregisters it. Qualifying
 * cards are appended to the queue, and init replaces the queue with a copy of a given list.
 * initShow takes the head card, fills the property grid, level, name and body art, remembers its
 * cardId and opens the window. The confirm button sends reqComfirmCardUp for that id and moves on
 * to the next card, hiding the window once the queue is empty.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GarvaFen;
using UnityEngine.UI;

public class WCGGGUIWndCardCardUpComplete
    : GarvaFen._ATALBasicUIWnd<WCGGGUIMonoCardCardUpComplete>
{
    #region singleton

    /// <summary>
    /// Created eagerly; the constructor is public, so further instances can also be made outside
    /// instance.
    /// </summary>
    private static WCGGGUIWndCardCardUpComplete 
        _g_instance = new WCGGGUIWndCardCardUpComplete();

    public WCGGGUIWndCardCardUpComplete() 
        : base( GarvaFen.EALUIWndLayer.ADDITION )
    { }

    public static WCGGGUIWndCardCardUpComplete instance {
        get {
            if( _g_instance == null )
                _g_instance = new WCGGGUIWndCardCardUpComplete();

            return _g_instance;
        }
    }

    #endregion //singleton

    protected override string _monoAssetPath {
        get { return WCGGGUIMonoCardCardUpComplete.assetPath; }
    }

    protected override string _monoObjName {
        get { return WCGGGUIMonoCardCardUpComplete.objName; }
    }

    protected override GarvaFen.ALResourceCore _resourceCore {
        get { return WCGGameResCore.instance; }
    }


    /// <summary>
    /// Unregisters the handler registered in _onWndInitDone so the discarded window stops reacting
    /// to card state changes.
    /// </summary>
    protected override void _onDiscard()
    {
        if( _m_wPropertyGrid != null )
            _m_wPropertyGrid.discard();
        _m_wPropertyGrid = null;
        if( _m_wActorIcon != null )
            _m_wActorIcon.discardTexture();
        _m_wActorIcon = null;

        if( _m_lCardInfoList != null )
            _m_lCardInfoList.Clear();
        _m_lCardInfoList = null;

        WinMsg.UnregisterMsg(WinMsgType.CARD_ATLAS_STATE_CHANGE, _onCardStateChg);
    }

    protected override void _onHideWnd()
    {
      
    }

    /// <summary>
    /// Reset empties the queue but keeps the grid and texture wrapper; _m_lCurCardID is left as it
    /// was.
    /// </summary>
    protected override void _onReset()
    {
        if( _m_wPropertyGrid != null )
            _m_wPropertyGrid.resetWnd();
        if( _m_wActorIcon != null )
            _m_wActorIcon.discardTexture();
        if( _m_lCardInfoList != null )
            _m_lCardInfoList.Clear();
    }

    protected override void _onShowWnd()
    {
      
    }

    protected override void _onWndInitDone()
    {
        if( wnd == null )
            return;
        // 0 marks that no card has been shown yet, and the confirm handler sends no request for 0.
        _m_lCurCardID = 0;
        _m_lCardInfoList = new List<WCGCardInfo>();

        if( wnd.monoPropertyGrid != null )
            _m_wPropertyGrid = new WCGGGUIWndCardPropertyGrid( wnd.monoPropertyGrid );
        if( wnd.cardImage != null )
            _m_wActorIcon = new WCGGuiWndTexture( wnd.cardImage );

        GarvaFen.ALUGUICommon.combineBtnClick( wnd.comfirmBtn
            , _onComfirmBtnClick );

        WinMsg.RegisterMsg(WinMsgType.CARD_ATLAS_STATE_CHANGE, _onCardStateChg);
    }

    private List<WCGCardInfo> _m_lCardInfoList;
    private WCGGGUIWndCardPropertyGrid _m_wPropertyGrid;
    private WCGGuiWndTexture _m_wActorIcon;
    private Int64 _m_lCurCardID;
    private WCGCardInfo _m_aTempCardInfo;

    /// <summary>
    /// Null or empty input hides the window. Otherwise the queue becomes a copy built from ToArray,
    /// so later edits to the caller's list do not reach it, and the first card is shown at once.
    /// </summary>
    public void init(List<WCGCardInfo> _cardInfoList)
    {
        if ( _cardInfoList == null || _cardInfoList.Count == 0)
        {
            hideWnd();
            return;
        }

        _m_lCardInfoList = new List<WCGCardInfo>(_cardInfoList.ToArray());

        initShow();
    }

    /// <summary>
    /// Shows the queue head and then removes it, so each queued card is shown once. The level label
    /// passes cardLevel + 1, so a stored cardLevel of 0 is shown as 1. An empty queue does nothing
    /// and leaves _m_lCurCardID on the last card shown.
    /// </summary>
    public void initShow()
    {
        if ( _m_lCardInfoList == null || _m_lCardInfoList.Count == 0 )
        {
            return;
        }
        _m_aTempCardInfo = _m_lCardInfoList[0];
        if(_m_aTempCardInfo != null)
        {
            if (_m_wPropertyGrid != null)
            {
                _m_wPropertyGrid.setUpCardPropertyList(_m_aTempCardInfo);
            }

            // 数值
            GarvaFen.ALUGUICommon.setLabelTxt(wnd.LevelText
                , WCGSingleton<WCGTextTranslate>.instance.getLanguage( "#*Level", _m_aTempCardInfo.cardLevel+1));
            // 名称
            GarvaFen.ALUGUICommon.setLabelTxt(wnd.nameText
                , WCGSingleton<WCGTextTranslate>.instance.getLanguage(_m_aTempCardInfo.actorRef.name));

            if (_m_wActorIcon != null && _m_aTempCardInfo.actorRef != null)
            {
                _m_wActorIcon.setTexture(_m_aTempCardInfo.actorRef.body_texture);
            }
        }

        _m_lCurCardID = _m_aTempCardInfo.cardId;
        _m_lCardInfoList.Remove(_m_aTempCardInfo);

        if ( !isShow )
        {
            showWnd();
        }
    }


    #region ui action
    /// <summary>
    /// An empty queue hides the window first, but the confirm request for the current card is still
    /// sent. Example: with card A shown and B queued, a click confirms A and shows B; the next
    /// click hides the window, confirms B, and initShow returns on the empty queue.
    /// </summary>
    private void _onComfirmBtnClick( GameObject _wnd )
    {
        if(_m_lCardInfoList == null || _m_lCardInfoList.Count == 0)
        {
            hideWnd();
        }

        if (_m_lCurCardID != 0)
        {
            WCGSingleton<WCGCardInfoMgr>.instance.reqComfirmCardUp(_m_lCurCardID);
        }

        initShow();

    }

    /// <summary>
    /// Only cards whose state is WHOLE_CARD_CARD_UP_COMPLETE are queued. An accepted card is shown
    /// through initShow only when the window is hidden; otherwise it waits in the queue.
    /// </summary>
    private void _onCardStateChg(params object[] objs)
    {
        // Expects objs[0] to be a WCGCardInfo; the explicit cast throws for any other non-null
        // type.
        WCGCardInfo aCardInfo = (WCGCardInfo)objs[0];
        if (aCardInfo == null || aCardInfo.CardState != EWCGCradItemState.WHOLE_CARD_CARD_UP_COMPLETE)
        {
            return;
        }

        // Appended at the end, so cards are shown in arrival order after any already queued.
        _m_lCardInfoList.Add(aCardInfo);

        if ( !isShow )
        {
            initShow();
        }
    }
    #endregion
}
