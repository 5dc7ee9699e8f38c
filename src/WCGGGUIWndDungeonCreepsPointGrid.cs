/*
 * Grid of clickable creeps points for the dungeon detail window. refreshWidnow binds one item
 * window per WCGDungeonCreeps, reusing earlier ones by index and creating more when needed.
 * Clicking an item opens the dungeon detail window's creeps detail sub-window for that point.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class WCGGGUIWndDungeonCreepsPointGrid : _AWCGGGUIBasicSubWndContainer<WCGGGUIMonoCommonClickButton, WCGGGUIMonoCommonClickButtonGrid, WCGGGUIWndDungeonCreepsPoint>
{
    public List<WCGGGUIWndDungeonCreepsPoint> _m_lItemGroupList;

    public WCGGGUIWndDungeonCreepsPointGrid(WCGGGUIMonoCommonClickButtonGrid _containerMono)
        :base(_containerMono)
    {
        
    }

    protected override WCGGGUIWndDungeonCreepsPoint _createItemWnd(WCGGGUIMonoCommonClickButton _itemMono)
    {
        return new WCGGGUIWndDungeonCreepsPoint(_itemMono);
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
        if (null == wnd)
        {
            return;
        }

        // The list is built here, so refreshWidnow must not run before init.
        _m_lItemGroupList = new List<WCGGGUIWndDungeonCreepsPoint>();
    }

    public void refreshWidnow(List<WCGDungeonCreeps> _creeps_point_list)
    {
        if(null == _creeps_point_list)
        {
            return;
        }
        WCGGGUIWndDungeonCreepsPoint itemWnd = null;
        WCGDungeonCreeps itemDetail = null;
        int index = 0;
        for(index = 0; index < _creeps_point_list.Count; ++ index)
        {
            itemDetail = _creeps_point_list[index];
            // Reuse by index: with 3 item windows and 5 points, items 0 to 2 are reused and 2 are
            // created. The click handler is subscribed only at creation, so reused items are never
            // subscribed twice.
            if(index >= _m_lItemGroupList.Count)
            {
                itemWnd = addItemWnd();
                if(itemWnd == null)
                {
                    continue;
                }
                _m_lItemGroupList.Add(itemWnd);
                itemWnd.onClickSelectButton += _onClickSelectButton;
            }
            else
            {
                itemWnd = _m_lItemGroupList[index];
            }

            itemWnd.showWnd();
            itemWnd.setCreepsPoint(itemDetail);
        }

        // Items beyond the new count get a null point; for example, 3 windows and 2 points clear
        // index 2.
        for(index = _creeps_point_list.Count; index < _m_lItemGroupList.Count; ++ index)
        {
            _m_lItemGroupList[index].setCreepsPoint(null);
        }
    }

    private void _onClickSelectButton(WCGDungeonCreeps _creepsPoint)
    {
        if(null == _creepsPoint)
        {
            return;
        }

        // Details open only while the dungeon detail window is shown and has its creeps detail
        // sub-window.
        if(WCGGGUIWndDungeonDetail.instance.isShow && null != WCGGGUIWndDungeonDetail.instance.creepsPointDetailWnd)
        {
            WCGGGUIWndDungeonDetail.instance.creepsPointDetailWnd.showWnd();
            WCGGGUIWndDungeonDetail.instance.creepsPointDetailWnd.setDetail(_creepsPoint);
        }
    }
}
