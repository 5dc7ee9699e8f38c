/*
 * Grid of candidate quick messages for the current tab, with at most one selected at a time. Items
 * are pooled: new ones are created only when the list is longer than the pool, existing ones are
 * reused, and extra ones are hidden. The pick is exposed through selectItem so a selected-grid
 * slot's fill button can copy it. Showing the grid or the edit window switching tabs clears the
 * pick.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 编辑状态下等待选择的列表
/// </summary>
public class WCGGGUIWndWaitingSelectQuickMessageGrid : _AWCGGGUIBasicSubWndContainer<
    WCGGGUIMonoCommonSelectButton,
    WCGGGUIMonoCommonSelectButtonGrid,
    WCGGGUIWndQuickMessageItem>
{

    #region member
	/// <summary>
	/// grid内item的数据列表
	/// </summary>
	List<WCGGGUIWndQuickMessageItem> _m_lItemGroupList;
	/// <summary>
	/// Null when nothing is picked; set only by item clicks.
	/// </summary>
	WCGGGUIWndQuickMessageItem _m_wSelectItem = null;
    #endregion
	
	public WCGGGUIWndQuickMessageItem selectItem
	{
		get {return _m_wSelectItem;}
	}
    #region inner callback
    public WCGGGUIWndWaitingSelectQuickMessageGrid( WCGGGUIMonoCommonSelectButtonGrid _containerMono ) : base( _containerMono )
    {
    }

	/// <summary>
	/// 返回一个新的item
	/// </summary>
	/// <param name="_itemMono"></param>
	/// <returns></returns>
    protected override WCGGGUIWndQuickMessageItem _createItemWnd( WCGGGUIMonoCommonSelectButton _itemMono )
    {
        return new WCGGGUIWndQuickMessageItem( _itemMono );
    }

    protected override void _onShowWnd()
    {
    	// Showing the grid drops any earlier pick, so a fill right after opening asks for a new
    	// selection.
    	if( _m_wSelectItem != null)
    	{
			_m_wSelectItem.setSelected(false);
    	}
		_m_wSelectItem = null;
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
		
		_m_lItemGroupList = new List<WCGGGUIWndQuickMessageItem>();
    }

    #endregion

    #region func
    public void setQuickMessageList( List<WCGQuickMessageRefObj> _messageList)
    {
		if( wnd == null || _messageList == null )
		{
			return;
		}
		
		WCGGGUIWndQuickMessageItem _item = null;
		WCGQuickMessageRefObj _message = null;
		for( int i = 0; i < _messageList.Count; i++)
		{
			_message = _messageList[i];
			
			// The click handler is subscribed only when the item is created, so reused items never
			// get a second subscription.
			if( i >= _m_lItemGroupList.Count )
			{
				_item = addItemWnd();
				if( null == _item )
				{
					continue;
				}
				_m_lItemGroupList.Add( _item );
				
				_item.clickSelectDelegate += _onClickSelectButton;
			}
			else
			{
				_item = _m_lItemGroupList[i];
			}
			_item.showWnd();
			_item.setMessageItem(_message);
		}
		// Surplus items are hidden but kept. The edit window clears the pick before reloading, so
		// the pick does not stay on a hidden item.
		for( int i = _messageList.Count; i < _m_lItemGroupList.Count; i++)
		{
			_m_lItemGroupList[i].hideWnd();
		}
    }
    
	void _onClickSelectButton( WCGGGUIWndQuickMessageItem _messageItem)
	{
		// Clicking the picked item again keeps it selected; only another item or disSelectedItem
		// changes the pick.
		if( _messageItem == null || _m_wSelectItem == _messageItem )
		{
			return;
		}
		
		if( _m_wSelectItem != null)
		{
			_m_wSelectItem.setSelected(false);
		}
		
		_m_wSelectItem = _messageItem;
		
		if( _m_wSelectItem != null)
		{
			_m_wSelectItem.setSelected(true);
		}
	}
	
	public void disSelectedItem()
	{
		if( _m_wSelectItem == null)
		{
			return;
		}
		_m_wSelectItem.setSelected(false);
		_m_wSelectItem = null;
	}
    #endregion
}
