/*
 * Shows one clickable icon per team skill in a grid, creating item windows only when the list is
 * longer than the pool and reusing them on later refreshes. The item list is created in
 * _onWndInitDone, so refreshWidnow and _hideAllItem depend on init having run with a valid wnd.
 * Clicking an icon passes its skill to the dungeon detail window, which shows its team-skill
 * detail panel with that skill.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 副本队伍技能Grid
/// </summary>
public class WCGGGUIWndDungeonTeamSkillGrid : _AWCGGGUIBasicSubWndContainer<
    WCGGGUIMonoCommonClickButton,
    WCGGGUIMonoCommonClickButtonGrid,
    WCGGGUIDungeonTeamSkillIcon>
{
    	
	/// <summary>
	/// grid内item的数据列表
	/// </summary>
	public List<WCGGGUIDungeonTeamSkillIcon> _m_lItemGroupList;
	
    #region inner callback
    public WCGGGUIWndDungeonTeamSkillGrid( WCGGGUIMonoCommonClickButtonGrid _containerMono ) : base( _containerMono )
    {
    }

	/// <summary>
	/// 返回一个新的icon
	/// </summary>
	/// <param name="_itemMono"></param>
	/// <returns></returns>
    protected override WCGGGUIDungeonTeamSkillIcon _createItemWnd( WCGGGUIMonoCommonClickButton _itemMono )
    {
        return new WCGGGUIDungeonTeamSkillIcon( _itemMono );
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
		
		// Created only when wnd exists; without it, _m_lItemGroupList stays null and both refresh
		// and hide would throw on Count.
		_m_lItemGroupList = new List<WCGGGUIDungeonTeamSkillIcon>();
    }
	/// <summary>
	/// 隐藏所有item
	/// </summary>
	void _hideAllItem()
	{
		WCGGGUIDungeonTeamSkillIcon _item = null;
		for( int i = 0; i < _m_lItemGroupList.Count; i++ )
		{
			_item = _m_lItemGroupList[i];
			if( null == _item )
			{
				continue;
			}
			
			_item.hideWnd();
		}
	}
    #endregion
	public void refreshWidnow(List<WCGTeamSkillRefObj> _teamskillList)
	{
		if( null == _teamskillList)
		{
			// A null list hides every pooled icon but keeps them for reuse, unlike the surplus
			// loop below, which only clears their data.
			_hideAllItem();
			return;
		}
		
		WCGGGUIDungeonTeamSkillIcon _item = null;
		WCGTeamSkillRefObj _icon = null;
		int i = 0;
		for( i = 0; i < _teamskillList.Count; i++ )
		{
			_icon = _teamskillList[i];
			
			// An index past the pool creates a new item, and the click handler is subscribed only
			// at creation, so reused items never get a second subscription.
			if( i >= _m_lItemGroupList.Count )
			{
				_item = addItemWnd();
				if( null == _item )
				{
					// When no item can be created, this skill gets no icon and is not added to the
					// pool.
					continue;
				}
				_m_lItemGroupList.Add( _item );
				
				_item.onClickSelectButton += _onClickIconButton;
			}
			else
			{
				_item = _m_lItemGroupList[i];
			}
			
			_item.showWnd();
			_item.setDungeonTeamSkillIcon(_icon);
			
		}
		// Surplus items from an earlier, longer list get null data rather than a hide call; e.g. 5
		// pooled items and 3 skills clear indexes 3 and 4.
		for( i = _teamskillList.Count; i < _m_lItemGroupList.Count; i++ )
		{
			_m_lItemGroupList[i].setDungeonTeamSkillIcon(null);
		}
	}

	void _onClickIconButton( WCGTeamSkillRefObj _teamSkillRef)
	{
		if( _teamSkillRef == null )
		{
			return;
		}
		
		// The panel opens only while the dungeon detail window is showing and owns a panel; it is
		// shown before setDetail fills it.
		if( WCGGGUIWndDungeonDetail.instance.isShow && WCGGGUIWndDungeonDetail.instance.teamSkillDetailWnd != null )
		{
			WCGGGUIWndDungeonDetail.instance.teamSkillDetailWnd.showWnd();
			WCGGGUIWndDungeonDetail.instance.teamSkillDetailWnd.setDetail(_teamSkillRef);
		}
	}
}
