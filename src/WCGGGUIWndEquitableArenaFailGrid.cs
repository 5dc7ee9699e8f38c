/*
 * Builds a row of loss markers for the detail panel and plays its loss animation. initGrid empties
 * the container, adds one item per allowed loss and marks the first _failNum as failed, while
 * setfailAnimshow picks an animation clip from the loss count. The item list is created in
 * _onWndInitDone, cleared on reset and released on discard.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

/// <summary>
/// 公平竞技场界面[失败次数列表]
/// </summary>
public class WCGGGUIWndEquitableArenaFailGrid : _AWCGGGUIBasicSubWndContainer<WCGGGUIMonoEquitableArenaFailItem, WCGGGUIMonoEquitableArenaFailGrid, WCGGGUIWndEquitableArenaFailGridItem>
{
    /// <summary>
    /// Null before _onWndInitDone and after _onDiscard.
    /// </summary>
    private List<WCGGGUIWndEquitableArenaFailGridItem> _m_wTechnologItemList;

    public WCGGGUIWndEquitableArenaFailGrid(WCGGGUIMonoEquitableArenaFailGrid _containerMono) : base(_containerMono)
    {
        
    }

    public List<WCGGGUIWndEquitableArenaFailGridItem> TechnologItemList
    {
        get
        {
            return _m_wTechnologItemList;
        }
    }

    protected override WCGGGUIWndEquitableArenaFailGridItem _createItemWnd(WCGGGUIMonoEquitableArenaFailItem _itemMono)
    {
        var newWnd = new WCGGGUIWndEquitableArenaFailGridItem(_itemMono);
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
        _m_wTechnologItemList = new List<WCGGGUIWndEquitableArenaFailGridItem>();
    }

    public void initGrid(int _failNum, int _maxNum)
    {
        clearAll();
        for (int i = 0; i < _maxNum; ++i)
        {
            var itemWnd = addItemWnd();
            if (itemWnd != null)
            {
                // An index below the fail count marks a used loss; for example, 2 fails of 3 makes
                // items 0 and 1 failed and item 2 not failed.
                itemWnd.initItem(i < _failNum ? false : true);

                _m_wTechnologItemList.Add(itemWnd);
            }
        }
    }

    public void setfailAnimshow(string str)
    {
        if (null == wnd || null == wnd.anim)
        {
            return;
        }

        // The clip name is the count appended to lose_, so a count of 2 plays lose_2.
        wnd.anim.Play("lose_" + str);
    }
}
