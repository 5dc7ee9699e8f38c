/*
 * Singleton window for editing the battle quick-message list, built from a grid of six selected
 * slots, type tabs, and a grid of candidate messages for the current tab. Showing it registers for
 * SELECTED_QUICK_MESSAGE_CHANGE, loads the slots from the communication manager, selects the
 * DEFENSE tab and forces the NORMAL state. The change button enters EDIT, where slots offer remove
 * and fill; fill copies the candidate picked in the waiting grid. Confirm gathers slot ids and
 * sends them in a request, and cancel reloads the manager's list, throwing away unconfirmed edits.
 * Hiding unregisters the message.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 快捷消息编辑
/// </summary>
public class WCGGGUIWndEditQuickMessage : _AWCGGGUIBasicWnd<
    WCGGGUIMonoEditQuickMessage>
{
    #region singleton
    /// <summary>
    /// Created when the type is initialised; the getter's null check only matters if the field is
    /// ever cleared.
    /// </summary>
    static WCGGGUIWndEditQuickMessage _g_instance = new WCGGGUIWndEditQuickMessage();
    protected WCGGGUIWndEditQuickMessage() : base( EALUIWndLayer.NORMAL )
    {
    }
    public static WCGGGUIWndEditQuickMessage instance
    {
        get
        {
            if ( null == _g_instance )
            {
                _g_instance = new WCGGGUIWndEditQuickMessage();
            }
            return _g_instance;
        }
    }
    #endregion
    #region extend _AWCGGGUIBasicWnd
    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoEditQuickMessage.assetPath; }
    }
    protected override string _monoObjName
    {
        get { return WCGGGUIMonoEditQuickMessage.objName; }
    }
   
    protected override ALResourceCore _resourceCore
    {
        get { return WCGGameResCore.instance; }
    }
    #endregion
    #region member
	WCGGGUIWndSelectedQuickMessageGrid _m_wSelectedGrid = null;
	List<WCGGGUIWndEditQuickMessageTab> _m_lTabList = null;
	WCGGGUIWndWaitingSelectQuickMessageGrid _m_wQuickMessageGrid = null;
	WCGGGUIWndEditQuickMessageTab _m_wSelectTab = null;
	EWCGEditQuickMessageState _m_eState = EWCGEditQuickMessageState.NORMAL;
    #endregion

    #region extend
	/// <summary>
	/// Exposed so each selected slot's fill button can read the candidate currently picked here.
	/// </summary>
	public WCGGGUIWndWaitingSelectQuickMessageGrid waitingSelectGrid
	{
		get { return _m_wQuickMessageGrid; }
	}
	
	/// <summary>
	/// Setter only; an equal value returns early, so onEditStateChanged runs only on a real change.
	/// </summary>
	public EWCGEditQuickMessageState editState
	{
		set
		{
			if( _m_eState == value )
			{
				return;
			}
			
			_m_eState = value;
			onEditStateChanged();
		}
	}
    #endregion
    #region extend _AWCCGGGUIBasicSubWnd
    protected override void _onShowWnd()
    {
		// Registered on show and removed in _onHideWnd, so manager updates refresh the slots only
		// while the window is visible.
		WinMsg.RegisterMsg(WinMsgType.SELECTED_QUICK_MESSAGE_CHANGE,_onSelectedQuickMessageChanged);
        
		if( _m_wSelectedGrid != null )
		{
			_m_wSelectedGrid.showWnd();
			_m_wSelectedGrid.setQuickMessageList(
				WCGSingleton<WCGBattleCommunicationMgr>.instance.quickMessageList
				,_m_eState);
		}
		
		if( _m_lTabList != null)
		{
			for( int i = 0; i < _m_lTabList.Count; i++)
			{
				_m_lTabList[i].showWnd();
			}
		}
		
		if( _m_wQuickMessageGrid != null )
		{
			_m_wQuickMessageGrid.showWnd();
		}
		
		// _onSetSelectTab ignores the tab already selected, so if DEFENSE is still selected from a
		// previous show, the waiting grid is not reloaded here.
		_setSelectTab(EWCGQuickMessageType.DEFENSE);
			
		// The field is set directly rather than through editState, so onEditStateChanged runs even
		// if the state is already NORMAL and the button visibility is refreshed on every show.
		_m_eState = EWCGEditQuickMessageState.NORMAL;
		onEditStateChanged();
		
    }

    protected override void _onHideWnd()
    {
		WinMsg.UnregisterMsg(WinMsgType.SELECTED_QUICK_MESSAGE_CHANGE,_onSelectedQuickMessageChanged);
    }

    protected override void _onReset()
    {
		if( _m_wSelectedGrid != null )
		{
			_m_wSelectedGrid.resetWnd();
		}
		if( _m_lTabList != null)
		{
			WCGGGUIWndEditQuickMessageTab _wnd = null;
			for( int i = 0; i < _m_lTabList.Count; i++)
			{
				_wnd = _m_lTabList[i];
				if( null == _wnd )
				{
					continue;
				}
				
				_wnd.resetWnd();
			}
		}
		if( _m_wQuickMessageGrid != null )
		{
			_m_wQuickMessageGrid.resetWnd();
		}
    }

    protected override void _onDiscard()
    {
		if( _m_wSelectedGrid != null )
		{
			_m_wSelectedGrid.discard();
		}
		_m_wSelectedGrid = null;
		
		if( _m_lTabList != null)
		{
			WCGGGUIWndEditQuickMessageTab _wnd = null;
			for( int i = 0; i < _m_lTabList.Count; i++)
			{
				_wnd = _m_lTabList[i];
				if( null == _wnd )
				{
					continue;
				}
				
				_wnd.discard();
			}
			// Tab windows are discarded first, then the list is dropped, so a later _getTabWndItem
			// call before a new init would throw on the null list.
			_m_lTabList.Clear();
			_m_lTabList = null;
		}
		
		if( _m_wQuickMessageGrid != null )
		{
			_m_wQuickMessageGrid.discard();
		}
		_m_wQuickMessageGrid = null;
    }

    protected override void _onWndInitDone()
    {
		if( wnd == null )
		{
			return;
		}
		
		// Button handlers are bound once, here, rather than on each show.
		ALUGUICommon.combineBtnClick(wnd.btnReturn, _onClickReturnBtn);
		ALUGUICommon.combineBtnClick(wnd.btnReset, _onClickResetBtn);
		ALUGUICommon.combineBtnClick(wnd.btnChange, _onClickChangeBtn);
		ALUGUICommon.combineBtnClick(wnd.btnCancel, _onClickCancelBtn);
		ALUGUICommon.combineBtnClick(wnd.btnConfirm, _onClickConfirmBtn);
		
		//已选择的信息列表
		if( wnd.monoSelectedGrid != null )
		{
			_m_wSelectedGrid = new WCGGGUIWndSelectedQuickMessageGrid(wnd.monoSelectedGrid);
		}
		
		//切换分页按钮
		_m_lTabList = new List<WCGGGUIWndEditQuickMessageTab>();
		if( wnd.monoTabList != null)
		{
			WCGGGUIEditQuickMessageTabMono _monoTab = null;
			WCGGGUIWndEditQuickMessageTab _wndTab = null;
			for( int i = 0; i < wnd.monoTabList.Count; i++)
			{
				_monoTab = wnd.monoTabList[i];
				// Entries with a missing mono or missing inner toggle are skipped, so the tab list
				// may be shorter than monoTabList.
				if ( null == _monoTab || null == _monoTab.monoTab )
				{
					continue;
				}
				_wndTab = new WCGGGUIWndEditQuickMessageTab(_monoTab);
				_m_lTabList.Add(_wndTab);
				// Every tab click goes to _onSetSelectTab, which owns the single-selection rule.
				_wndTab.clickSelectDelegate += _onSetSelectTab;
			}
		}
		
		//等待选择的信息列表
		if( wnd.monoQuickMessageGrid != null )
		{
			_m_wQuickMessageGrid = new WCGGGUIWndWaitingSelectQuickMessageGrid(wnd.monoQuickMessageGrid);
		}
        
    }
    #endregion
     #region func
     
    /// <summary>
    /// Reads wnd without a null check, so it must run after init. Cancel and confirm are visible
    /// only in EDIT, and change only in NORMAL.
    /// </summary>
    void onEditStateChanged()
    {
    	
		ALUGUICommon.setGameObjEnable( wnd.btnCancel,  _m_eState == EWCGEditQuickMessageState.EDIT);
		ALUGUICommon.setGameObjEnable( wnd.btnConfirm,  _m_eState == EWCGEditQuickMessageState.EDIT);
		ALUGUICommon.setGameObjEnable( wnd.btnChange,  _m_eState == EWCGEditQuickMessageState.NORMAL);
		if(_m_wSelectedGrid != null )
		{
			_m_wSelectedGrid.setEditState(_m_eState);
		}
    }
    
	void  _setSelectTab( EWCGQuickMessageType _type )
	{
		_onSetSelectTab(_getTabWndItem(_type));
	}
	
	/// <summary>
	/// Linear search that returns the first tab of the given type, or null if none matches.
	/// </summary>
	WCGGGUIWndEditQuickMessageTab _getTabWndItem( EWCGQuickMessageType _type )
	{	
		WCGGGUIWndEditQuickMessageTab _tabWnd = null;
		for( int i = 0; i < _m_lTabList.Count; i++)
		{
			_tabWnd = _m_lTabList[i];
			if( _tabWnd == null )
			{
				continue;
			}
			
			if( _tabWnd.tabType ==_type )
			{
				return _tabWnd;
			}
		}
		return null;
	}
	/// <summary>
	/// A null tab or the already-selected tab is ignored. Otherwise the old tab is deselected and
	/// the new one selected. The waiting grid's pick is cleared before it is loaded with that
	/// type's messages, so a candidate from the previous tab cannot be filled in.
	/// </summary>
	void _onSetSelectTab( WCGGGUIWndEditQuickMessageTab _tabItem)
	{
		if( _tabItem == null || _m_wSelectTab == _tabItem )
		{
			return;
		}
		
		if( _m_wSelectTab != null )
		{
			_m_wSelectTab.setSelected(false);
		}
		
		_m_wSelectTab = _tabItem;
		
		if( _m_wSelectTab != null )
		{
			_m_wSelectTab.setSelected(true);
			
			if( _m_wQuickMessageGrid != null )
			{
				_m_wQuickMessageGrid.disSelectedItem();
				_m_wQuickMessageGrid.setQuickMessageList(
					WCGSingleton<WCGBattleCommunicationMgr>.instance.getQuickMessageRefList(_m_wSelectTab.tabType));
			}
		}
		
	}
	
     #endregion
     #region gui button callback
	void _onClickReturnBtn( GameObject _go )
    {
        // Return goes through the GUI queue manager's escape rollback instead of hiding this
        // window directly.
        WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
        
    }
    
    void _onClickResetBtn( GameObject _go )
    {
        // Two-button confirm dialog: cancel has no callback, and confirm calls the manager's
        // resetSelected directly; this window does not reload its slots here.
        WCGPMesMgr.instance.showTwoBtnMes(
            WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*confirm_reset_quick_message_cfg"),
            WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*cancel"),
            null,
            WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*confirm"),
            WCGSingleton<WCGBattleCommunicationMgr>.instance.resetSelected);

    }
    void _onClickChangeBtn( GameObject _go )
    {
    	editState = EWCGEditQuickMessageState.EDIT;
    }
    void _onClickCancelBtn( GameObject _go )
    {
    	// The state is set before the reload, so the grid receives NORMAL; reloading from the
    	// manager discards any removals or fills not yet confirmed.
    	editState = EWCGEditQuickMessageState.NORMAL;
    	if( _m_wSelectedGrid != null )
    	{
			_m_wSelectedGrid.setQuickMessageList(
				WCGSingleton<WCGBattleCommunicationMgr>.instance.quickMessageList
				,_m_eState);
    	}
    }
    void _onClickConfirmBtn( GameObject _go )
    {
    	if( _m_wSelectedGrid == null)
    	{
    		return;
    	}
    	
    	WCGGGUIWndSelectedQuickMessageItem _wndItem = null;
    	// Empty slots add id 0, so the request keeps slot positions; e.g. slots [a, empty, b] send
    	// [a.id, 0, b.id].
    	List<long> _newIndex = new List<long>();
    	long _messageId = 0;
    	for( int i = 0; i < _m_wSelectedGrid._m_lItemGroupList.Count; i++)
    	{
    		_wndItem = _m_wSelectedGrid._m_lItemGroupList[i];
    		// The check happens before the add, so at most quick_message_max_count ids are
    		// collected. With a maximum of 4 and 6 slots, 4 ids are sent.
    		if( _newIndex.Count >=  WCGSingleton<WCGRefCoreMgr>.instance.general.quick_message_max_count)
			{
				break;
			}
    		_messageId = _wndItem.messageRef!= null?_wndItem.messageRef.id : 0;
    		
			_newIndex.Add(_messageId);
    	}
    		
		// Only the request is sent here; the slots keep their edited contents and the state
		// returns to NORMAL.
		WCGSingleton<WCGBattleCommunicationMgr>.instance.reqChangeBattleQuickMessageList(_newIndex);

		
        editState = EWCGEditQuickMessageState.NORMAL;
    }

	/// <summary>
	/// Parameters from the message are ignored; the slots are always reloaded from the manager's
	/// current list with the current edit state.
	/// </summary>
	private void _onSelectedQuickMessageChanged(params object[] objs)
	{
		if( _m_wSelectedGrid != null )
		{
			_m_wSelectedGrid.showWnd();
			_m_wSelectedGrid.setQuickMessageList(
				WCGSingleton<WCGBattleCommunicationMgr>.instance.quickMessageList
				,_m_eState);
		}
	}
    #endregion
}
