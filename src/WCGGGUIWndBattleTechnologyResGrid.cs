/*
 * Shows one cost item per resource cost of the selected operation and updates them all with the
 * team's current resource amounts. initAllResItem rebuilds the items through addItemWnd, which
 * records each one via _createItemWnd. refreshAllResItem then hands the same full resource list to
 * every item.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

public class WCGGGUIWndBattleTechnologyResGrid : _ATALUGUISubWndBasicContainer<WCGGGUIMonoCommonTechnologyResItem, WCGGGUIMonoBattleTechnologyResGrid, WCGGGUIWndCommonBattleTechnologyResItem>
{
    private List<WCGGGUIWndCommonBattleTechnologyResItem> _m_wTechnologResItemList;


    public WCGGGUIWndBattleTechnologyResGrid(WCGGGUIMonoBattleTechnologyResGrid _containerMono)
        : base(_containerMono)
    {

    }

    /// <summary>
    /// Records each created cost item so the refresh and discard loops can reach it; the list must
    /// already exist from _onWndInitDone.
    /// </summary>
    protected override WCGGGUIWndCommonBattleTechnologyResItem _createItemWnd(WCGGGUIMonoCommonTechnologyResItem _itemMono)
    {
        WCGGGUIWndCommonBattleTechnologyResItem item = new WCGGGUIWndCommonBattleTechnologyResItem(_itemMono);
        if (item != null)
        {
            _m_wTechnologResItemList.Add(item);
        }
        return item;
    }

    protected override void _onShowWnd()
    {

    }

    protected override void _onHideWnd()
    {

    }

    /// <summary>
    /// Reset leaves the item list untouched.
    /// </summary>
    protected override void _onReset()
    {

    }

    /// <summary>
    /// Each item is discarded before the list is dropped; after this, refreshAllResItem returns
    /// early.
    /// </summary>
    protected override void _onDiscard()
    {
        if (_m_wTechnologResItemList != null)
        {
            for (int i = 0; i < _m_wTechnologResItemList.Count; i++)
            {
                WCGGGUIWndCommonBattleTechnologyResItem item = _m_wTechnologResItemList[i];
                if (item == null)
                {
                    continue;
                }
                item.discard();
            }
            _m_wTechnologResItemList.Clear();
            _m_wTechnologResItemList = null;
        }
    }

    protected override void _onWndInitDone()
    {
        _m_wTechnologResItemList = new List<WCGGGUIWndCommonBattleTechnologyResItem>();
    }

    public void initAllResItem(List<WCGActorCost> _costList)
    {
        // clearAll runs before the null check, so it is called even when the cost list is null.
        clearAll();

        if (_costList == null)
        {
            Debug.LogError("Item's CostList is null");
            return;
        }
        for (int i = 0; i < _costList.Count; i++)
        {
            WCGGGUIWndCommonBattleTechnologyResItem resItem = addItemWnd();
            if (resItem != null)
            {
                resItem.initItem(_costList[i]);
            }
        }
    }

    public void refreshAllResItem(List<float> _resList)
    {
        if (_m_wTechnologResItemList == null)
        {
            return;
        }
        for (int i = 0; i < _m_wTechnologResItemList.Count; i++)
        {
            WCGGGUIWndCommonBattleTechnologyResItem resItem = _m_wTechnologResItemList[i];

            if (resItem == null)
            {
                continue;
            }

            // Every item gets the whole resource list rather than a single value.
            resItem.refreshItem(_resList);
        }
    }



}
