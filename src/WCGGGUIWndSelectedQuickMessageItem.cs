/*
 * Represents one slot in the selected grid, holding its message reference, slot index and edit
 * state, and showing the translated text with remove and fill buttons. Remove empties the slot,
 * and fill copies the candidate picked in the edit window's waiting grid. Both change only this
 * slot, and the edit window reads messageRef on confirm to build the request.
 */
using System;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 已选择快捷信息项
/// </summary>
public class WCGGGUIWndSelectedQuickMessageItem : _AWCCGGGUIBasicSubWnd<
    WCGGGUIMonoSelectedQuickMessageItem>
{

    #region member
	WCGQuickMessageRefObj _m_qmrMessageRef = null;
	EWCGEditQuickMessageState _m_eEditState = EWCGEditQuickMessageState.NORMAL;
	/// <summary>
	/// Set once by the grid at init from its loop counter.
	/// </summary>
	int _m_iIndex = 0;
    #endregion
	public Action<WCGGGUIWndSelectedQuickMessageItem> clickSelectDelegate;
    #region inner callback
    public WCGGGUIWndSelectedQuickMessageItem( WCGGGUIMonoSelectedQuickMessageItem _wnd ) : base( _wnd )
    {
    }

	public WCGQuickMessageRefObj messageRef
	{
		get { return _m_qmrMessageRef; }
	}
	public int index
	{
		get { return _m_iIndex; }
	}
    protected override void _onShowWnd()
    {
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
    }

    protected override void _onDiscard()
    {
    	clickSelectDelegate = null;
    }

    protected override void _onWndInitDone()
    {
		if( null == wnd )
		{
			return;
		}
		
		ALUGUICommon.combineBtnClick(wnd.btnRemove,_onClickRemoveButton);
		ALUGUICommon.combineBtnClick(wnd.btnFill,_onClickFillButton);
		
    }
    #endregion
    
    #region func
    public void initMessageItem( int _index)
    {
    	_m_iIndex = _index;
    }
    public void setMessageItem( WCGQuickMessageRefObj _messageRef, EWCGEditQuickMessageState _state )
    {
    	_m_qmrMessageRef = _messageRef;
    	// A null reference shows empty text; otherwise message_text is used as a translation key.
    	ALUGUICommon.setLabelTxt(wnd.txtMessage, _m_qmrMessageRef!= null?WCGSingleton<WCGTextTranslate>.instance.getLanguage(_messageRef.message_text):string.Empty);
		updateMessageItem(_state);
    }
    
    public void updateMessageItem ( EWCGEditQuickMessageState _state)
    {
		_m_eEditState = _state;
		// In EDIT exactly one of remove or fill is visible: remove for a filled slot, fill for an
		// empty one. In NORMAL neither is visible.
		ALUGUICommon.setGameObjEnable(wnd.btnRemove, _state == EWCGEditQuickMessageState.EDIT && _m_qmrMessageRef !=null);
		ALUGUICommon.setGameObjEnable(wnd.btnFill, _m_qmrMessageRef == null && _state == EWCGEditQuickMessageState.EDIT);
    }
    public void _onClickRemoveButton( GameObject _go )
    {
    	// Clears only this slot locally and swaps the buttons directly; the change reaches the
    	// manager only through confirm.
    	_m_qmrMessageRef = null;
    	ALUGUICommon.setLabelTxt(wnd.txtMessage,string.Empty);
    	ALUGUICommon.setGameObjEnable(wnd.btnFill, true);
		ALUGUICommon.setGameObjEnable(wnd.btnRemove, false);
    }
    public void _onClickFillButton( GameObject _go )
    {
		// Filling needs a candidate picked in the waiting grid; otherwise a centre tip is shown
		// and the slot is unchanged.
		if(WCGGGUIWndEditQuickMessage.instance.waitingSelectGrid == null
			|| WCGGGUIWndEditQuickMessage.instance.waitingSelectGrid.selectItem == null)
		{
			WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*need_select_message"));
			
			return;
		}
		// The stored edit state is reused, so after filling, the fill button hides and remove
		// shows.
		setMessageItem(WCGGGUIWndEditQuickMessage.instance.waitingSelectGrid.selectItem.messageRef,_m_eEditState);
    }
    #endregion
}
