/*
 * Lists the custom battles of one match type as selectable items and tracks one selected item.
 * refreshWindow rebuilds the list from the room manager and then selects that type's default
 * config. The rebuild reuses item windows created on earlier calls and hides any surplus. Each
 * item's click callback goes to _onSelectDungeonGroupItem, which unmarks the previous item before
 * marking the new one. Showing the window forgets the stored selection.
 */
using UnityEngine;
using System.Collections.Generic;

public class WCGGGUIWndCustomBattleDungeonGrid : _AWCGGGUIBasicSubWndContainer<WCGGGUIMonoCustomBattleDungeonItem, WCGGGUIMonoCustomBattleDungeonGrid, WCGGGUIWndCustomBattleDungeonItem>
{
    /// <summary>
    /// Pooled item windows in creation order; index i shows the i-th entry of the latest list.
    /// Items are only ever added, so they are reused across refreshes.
    /// </summary>
    List<WCGGGUIWndCustomBattleDungeonItem> _m_lItemGroupList;
    WCGGGUIWndCustomBattleDungeonItem _m_wSelectItem;

    public WCGGGUIWndCustomBattleDungeonGrid(WCGGGUIMonoCustomBattleDungeonGrid _containerMono) : base(_containerMono)
    {
    }
    //选中的副本
    public WCGGGUIWndCustomBattleDungeonItem selectDungeonGroup
    {
        get
        {
            return _m_wSelectItem;
        }
    }
    protected override WCGGGUIWndCustomBattleDungeonItem _createItemWnd(WCGGGUIMonoCustomBattleDungeonItem _itemMono)
    {
        return new WCGGGUIWndCustomBattleDungeonItem(_itemMono);
    }
    
    protected override void _onShowWnd()
    {
        // Clearing the reference keeps the equality check in _onSelectDungeonGroupItem from
        // skipping a reselection of the same item.
        _m_wSelectItem =  null;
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
        if (wnd == null)
        {
            return;
        }
        _m_lItemGroupList = new List<WCGGGUIWndCustomBattleDungeonItem>();
    }

    public void refreshWindow(EWCGCustomMatchType _matchType)
    {
        _showDungeonList(_matchType);

		//默认选择
		selectCustomBattle(WCGSingleton<WCGCustomBattleRoomMgr>.instance.getDefaultConfig(_matchType));
    }

    void _showDungeonList(EWCGCustomMatchType _matchType)
    {
        List<CustomBattleInfo> tempCustomBattle = WCGSingleton<WCGCustomBattleRoomMgr>.instance.getCustomBattleList(_matchType);
        if (tempCustomBattle == null)
        {
            return;
        }

        WCGGGUIWndCustomBattleDungeonItem tempDungeonGroupItem = null;
        CustomBattleInfo tempCustomBattleInfo = null;
        int iCount;
        for (iCount = 0; iCount < tempCustomBattle.Count; iCount++)
        {
            tempCustomBattleInfo = tempCustomBattle[iCount];

            // An existing item is reused for this index. A new one is created, and its click
            // callback hooked, only when the pool is short, so reused items are not subscribed
            // twice. Example: with 3 pooled items and 5 entries, new items are made for indices 3
            // and 4.
            if (iCount >= _m_lItemGroupList.Count)
            {
                tempDungeonGroupItem = addItemWnd();

                if (tempDungeonGroupItem == null)
                    continue;

                _m_lItemGroupList.Add(tempDungeonGroupItem);

                tempDungeonGroupItem.onClickSelectButton += _onSelectDungeonGroupItem;
            }
            else
            {
                tempDungeonGroupItem = _m_lItemGroupList[iCount];
            }

            tempDungeonGroupItem.showWnd();

            tempDungeonGroupItem.setDungeonInfo(tempCustomBattleInfo);
        }

        // Hides pooled items past the current list: with 5 pooled and 2 entries, indices 2 to 4
        // are hidden.
        for (iCount = tempCustomBattle.Count; iCount < _m_lItemGroupList.Count; iCount++)
        {
            _m_lItemGroupList[iCount].hideWnd();
        }
    }

    /// <summary>
    /// 自定义战斗---某模式下选中dungeon
    /// </summary>
    public void selectCustomBattle(CustomBattleInfo _newCustomBattle)
    {
        // A missing or locked battle is ignored and the current selection stays. A match is by id
        // among visible items that hold battle data.
        if (_newCustomBattle == null || !_newCustomBattle.isUnlock)
        {
            return;
        }

        WCGGGUIWndCustomBattleDungeonItem tempItem = null;
        for (int i = 0; i < _m_lItemGroupList.Count; i++)
        {
            tempItem = _m_lItemGroupList[i];

            if (tempItem == null || tempItem.go.activeSelf == false || tempItem.customBattleRef == null)
                continue;

            if (tempItem.customBattleRef.id == _newCustomBattle.id)
            {
                _onSelectDungeonGroupItem(tempItem);
            }
        }
    }

    /// <summary>
    /// 取消选中
    /// </summary>
    public void disSelectCustomBattle()
    {
        if (_m_wSelectItem == null)
        {
            return;
        }

        _m_wSelectItem.setSelected(false);   
        _m_wSelectItem = null;
    }

    WCGGGUIWndCustomBattleDungeonItem _getDungeonItemWnd(CustomBattleInfo _info)
    {
        WCGGGUIWndCustomBattleDungeonItem tempItem = null;
        for(int i=0; i< _m_lItemGroupList.Count; i++)
        {
            tempItem = _m_lItemGroupList[i];

            if(tempItem == null ||!tempItem.isShow)
                continue;

            if (tempItem.customBattleRef == _info)
                return tempItem;
        }


        return null;
    }
    void _onSelectDungeonGroupItem(WCGGGUIWndCustomBattleDungeonItem _dungeonUIGroup)
    {
       // Clicking the already selected item does nothing; otherwise the old item is unmarked
       // before the new one is marked.
       if (_dungeonUIGroup == null || _m_wSelectItem == _dungeonUIGroup)
	   {
		   return;
	   }
	   
	   if (null != _m_wSelectItem)
       {
	       _m_wSelectItem.setSelected(false);
       }
			
	   _m_wSelectItem = _dungeonUIGroup;
	   
	   if (null != _m_wSelectItem) 
	   {
		   _m_wSelectItem.setSelected(true);
       }
    }
}
