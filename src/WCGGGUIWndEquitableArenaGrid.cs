/*
 * Fills the arena list from a list of arena infos. initGrid clears the container and adds one item
 * window per info, passing each its info. The item list is created on init, cleared on reset and
 * released on discard.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

/// <summary>
/// 公平竞技场界面[竞技场列表]
/// </summary>
public class WCGGGUIWndEquitableArenaGrid : _AWCGGGUIBasicSubWndContainer<WCGGGUIMonoEquitableArenaItem, WCGGGUIMonoEquitableArenaGrid, WCGGGUIWndEquitableArenaItem>
{
    private List<WCGGGUIWndEquitableArenaItem> _m_wTechnologItemList;

    public WCGGGUIWndEquitableArenaGrid(WCGGGUIMonoEquitableArenaGrid _containerMono) : base(_containerMono)
    {
        
    }

    public List<WCGGGUIWndEquitableArenaItem> TechnologItemList
    {
        get
        {
            return _m_wTechnologItemList;
        }
    }

    protected override WCGGGUIWndEquitableArenaItem _createItemWnd(WCGGGUIMonoEquitableArenaItem _itemMono)
    {
        var newWnd = new WCGGGUIWndEquitableArenaItem(_itemMono);
        if (newWnd != null)
        {
            _m_wTechnologItemList.Add(newWnd);
        }
        return newWnd;
    }

    protected override void _onShowWnd()
    {
    }

    protected override void _onHideWnd()
    {

    }

    protected override void _onReset()
    {
        if (_m_wTechnologItemList != null)
        {
            _m_wTechnologItemList.Clear();
        }
    }

    protected override void _onDiscard()
    {
        if (_m_wTechnologItemList != null)
        {
            _m_wTechnologItemList.Clear();
        }
        _m_wTechnologItemList = null;
    }

    protected override void _onWndInitDone()
    {
        _m_wTechnologItemList = new List<WCGGGUIWndEquitableArenaItem>();
    }

    public void initGrid(List<WCGEquitableArenaInfo> _infoList)
    {
        // A null list returns before clearAll, so existing items stay on screen; an empty list
        // clears them all.
        if (_infoList == null)
        {
            return;
        }
        clearAll();
        for (int i = 0; i < _infoList.Count; ++i)
        {
            var itemWnd = addItemWnd();
            // A null item from addItemWnd is skipped, so fewer items than infos can be shown.
            if (itemWnd != null)
            {
                itemWnd.initItem(_infoList[i]);
                _m_wTechnologItemList.Add(itemWnd);
            }
        }
    }
}
