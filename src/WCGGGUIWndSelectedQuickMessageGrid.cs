/*
 * Holds a fixed set of six slots that show the player's chosen quick messages in order. All slots
 * are created and numbered at init. setQuickMessageList fills the first slots from a list and
 * hides the rest, and setEditState pushes the edit state to every slot. The edit window reads the
 * public item list on confirm to collect the slot ids, so slot order is the order sent to the
 * manager.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 已选择的快捷消息列表
/// </summary>
public class WCGGGUIWndSelectedQuickMessageGrid : _AWCGGGUIBasicSubWndContainer<
    WCGGGUIMonoSelectedQuickMessageItem,
    WCGGGUIMonoSelectedQuickMessageGrid,
    WCGGGUIWndSelectedQuickMessageItem>
{

    #region member
	/// <summary>
	/// grid内item的数据列表
	/// </summary>
	public List<WCGGGUIWndSelectedQuickMessageItem> _m_lItemGroupList;
	
	/// <summary>
	/// 编辑的状态
	/// </summary>
	EWCGEditQuickMessageState _m_eState = EWCGEditQuickMessageState.NORMAL;

    #endregion
    #region inner callback
    public WCGGGUIWndSelectedQuickMessageGrid( WCGGGUIMonoSelectedQuickMessageGrid _containerMono ) : base( _containerMono )
    {
    }

	/// <summary>
	/// 返回一个新的item
	/// </summary>
	/// <param name="_itemMono"></param>
	/// <returns></returns>
    protected override WCGGGUIWndSelectedQuickMessageItem _createItemWnd( WCGGGUIMonoSelectedQuickMessageItem _itemMono )
    {
        return new WCGGGUIWndSelectedQuickMessageItem( _itemMono );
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
    }

    protected override void _onWndInitDone()
    {
    	if( wnd == null )
		{
			return;
		}
		
		_m_lItemGroupList = new List<WCGGGUIWndSelectedQuickMessageItem>();
		// Six slots are always attempted; if one cannot be created it is skipped, while the index
		// passed to initMessageItem is still the loop counter.
		int _total = 6;
		WCGGGUIWndSelectedQuickMessageItem _item = null;
		for( int i = 0; i < _total; i++)
		{
			_item = addItemWnd();
			if( null == _item )
			{
				continue;
			}
			
			_m_lItemGroupList.Add( _item );
			_item.showWnd();
			_item.initMessageItem(i);
		}
    }

    #endregion

    #region func
    public void setQuickMessageList( List<WCGQuickMessageRefObj> _messageList, EWCGEditQuickMessageState _state)
    {
		// A null list returns before the state is stored, so the slots keep their previous
		// contents and state.
		if( wnd == null || _messageList == null )
		{
			return;
		}
		
		WCGGGUIWndSelectedQuickMessageItem _item = null;
		WCGQuickMessageRefObj _message = null;
		
		_m_eState = _state;
		
		for( int i = 0; i < _messageList.Count; i++)
		{
			_message = _messageList[i];
			
			// Messages beyond the slot count are ignored; e.g. 8 messages fill slots 0 to 5 and
			// the last two are dropped.
			if( i >= _m_lItemGroupList.Count )
			{
				break;
			}
			else
			{
				_item = _m_lItemGroupList[i];
			}
			_item.showWnd();
			_item.setMessageItem(_message, _m_eState);
		}
		// Slots past the list length are hidden; e.g. 4 messages hide slots 4 and 5.
		for( int i = _messageList.Count; i < _m_lItemGroupList.Count; i++)
		{
			_m_lItemGroupList[i].hideWnd();
		}
    }
    
    public void setEditState(  EWCGEditQuickMessageState _state )
    {
    	// setQuickMessageList also stores the state, so this returns early after a reload that
    	// already used the same state.
    	if( _m_eState == _state )
    	{
    		return;
    	}
		
		_m_eState = _state;
    	WCGGGUIWndSelectedQuickMessageItem _item = null;
		for( int i = 0; i < _m_lItemGroupList.Count; i++)
		{
			_item = _m_lItemGroupList[i];
			if( _item == null )
			{
				continue;
			}
			
			_item.updateMessageItem(_state);
		}
    }
    #endregion
}
