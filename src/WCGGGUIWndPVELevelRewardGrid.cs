/*
 * Container that lists a level's rewards while reusing item windows. init resets all tracked
 * items, then for each non-null reward reInit looks for a tracked item with no RewardDetailInfo
 * and fills it. Only when no item is free does it create one with addItemWnd, fill it and add it
 * to the list. Items left unfilled stay reset. Discard releases all tracked items and drops the
 * list.
 */
using UnityEngine;
using System.Collections.Generic;
using GarvaFen;

public class WCGGGUIWndPVELevelRewardGrid : _ATALUGUISubWndBasicContainer<WCGGGUIMonoPVELevelRewardItem, WCGGGUIMonoPVELevelRewardGrid, WCGGGUIWndPVELevelRewardItem>
{
    /// <summary>
    /// Every item window this grid created. The list is created in _onWndInitDone and is null after
    /// discard, after which init does nothing.
    /// </summary>
    List<WCGGGUIWndPVELevelRewardItem> _m_lLevelRewardList;

    WCGRewardDetailInfo _m_iTempRewardItemInfo;
    /// <summary>
    /// Scratch field shared by init and reInit. reInit overwrites it, so init reassigns it from
    /// addItemWnd before using it.
    /// </summary>
    WCGGGUIWndPVELevelRewardItem tempRewardWndItem;
    public WCGGGUIWndPVELevelRewardGrid(WCGGGUIMonoPVELevelRewardGrid _containerMono)
        : base(_containerMono)
    { }

    protected override WCGGGUIWndPVELevelRewardItem _createItemWnd(WCGGGUIMonoPVELevelRewardItem _itemMono)
    {
        WCGGGUIWndPVELevelRewardItem __itemWnd = new WCGGGUIWndPVELevelRewardItem(_itemMono);
        return __itemWnd;
    }

    protected override void _onDiscard()
    {
        _discardAllItem();
    }

    protected override void _onHideWnd()
    {
        
    }

    protected override void _onReset()
    {
        
    }

    protected override void _onShowWnd()
    {
        
    }

    protected override void _onWndInitDone()
    {
        _m_lLevelRewardList = new List<WCGGGUIWndPVELevelRewardItem>();
    }

    public void init(List<WCGRewardDetailInfo> _rewardInfoList)
    {
        if(_m_lLevelRewardList == null || _rewardInfoList == null)
        {
            return;
        }

        // Worked example: with 3 tracked items and 2 rewards, the first two freed items are
        // refilled after the reset and the third stays reset; with 4 rewards, a fourth item is
        // added.
        _resetAllItem();
        for (int i = 0; i < _rewardInfoList.Count; ++i)
        {
            _m_iTempRewardItemInfo = _rewardInfoList[i];
            if (_m_iTempRewardItemInfo == null)
            {
                continue;
            }


            // A slot counts as free while its RewardDetailInfo is null, which the item's _onReset
            // sets. An item whose init rejected its reward (no RewardUnifrom) keeps a null value
            // and can be picked again.
            if (!reInit(_m_iTempRewardItemInfo))
            {
                tempRewardWndItem = addItemWnd();
                if (tempRewardWndItem != null)
                {
                    tempRewardWndItem.init(_rewardInfoList[i]);
                    _m_lLevelRewardList.Add(tempRewardWndItem);
                }
            }
        }
    }

    bool reInit(WCGRewardDetailInfo _detailInfo)
    {
        if(_detailInfo == null)
        {
            // A null reward reports as handled, so no item is created for it.
            return true;
        }

        if(_m_lLevelRewardList == null)
        {
            return false;
        }

        for(int i = 0; i < _m_lLevelRewardList.Count; ++i)
        {
            tempRewardWndItem = _m_lLevelRewardList[i];
            if(tempRewardWndItem == null)
            {
                continue;
            }

            if (tempRewardWndItem.RewardDetailInfo == null)
            {
                tempRewardWndItem.init(_detailInfo);
                return true;
            }
        }

        return false;
    }

    void _discardAllItem()
    {
        if(_m_lLevelRewardList != null)
        {
            for(int i = 0;  i < _m_lLevelRewardList.Count; ++i)
            {
                if(_m_lLevelRewardList[i] == null)
                {
                    continue;
                }
                _m_lLevelRewardList[i].discard();
            }

            _m_lLevelRewardList.Clear();
        }

        _m_lLevelRewardList = null;
    }

    void _resetAllItem()
    {
        if (_m_lLevelRewardList != null)
        {
            for (int i = 0; i < _m_lLevelRewardList.Count; ++i)
            {
                if (_m_lLevelRewardList[i] == null)
                {
                    continue;
                }
                _m_lLevelRewardList[i].resetWnd();
            }
        }
    }
}
