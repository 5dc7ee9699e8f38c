/*
 * Lists the achievements of one type in a grid. chgType fetches that type's infos from the achieve
 * manager and sets the item count. The base grid then calls _refreshItemwnd for each slot, which
 * sorts the list and fills or hides that slot. RefreshWnd shows the grid and reapplies the current
 * type, with COMMON as the fallback.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class WCGGGUIWndAchievementContentGrid : _AWCGGGUIBasicGridSubWnd<WCGGGUIMonoAchievementContentItem, WCGGGUIMonoAchievementContentGrid, WCGGGUIWndAchievementContentItem>
{
    private List<WCGAchieveInfo> _m_curShowingInfos;

    private EWCGAchieveType _m_curAchieveType;
    
    public WCGGGUIWndAchievementContentGrid(WCGGGUIMonoAchievementContentGrid _wnd) : base(_wnd)
    {
    }
    
    protected override WCGGGUIWndAchievementContentItem _createItemWnd(WCGGGUIMonoAchievementContentItem _itemMono)
    {
        return new WCGGGUIWndAchievementContentItem(_itemMono);
    }

    protected override void _refreshItemwnd(WCGGGUIWndAchievementContentItem _itemWnd, int _itemIdx)
    {
        if (_m_curShowingInfos == null)
        {
            return;
        }
        // The sort runs on every slot refresh, so each slot indexes the same ordering even if the
        // list changed between calls.
        _m_curShowingInfos.Sort(_sortForInfos);
        // Slots beyond the info count are hidden rather than left holding stale data.
        if (_itemIdx >= _m_curShowingInfos.Count)
        {
            _itemWnd.hideWnd();
        }
        else
        {
            _itemWnd.setItemIdx(_itemIdx);
            _itemWnd.refreshWindow(_m_curShowingInfos[_itemIdx]);
            _itemWnd.showWnd();
        }
    }
    
    protected override Texture _defaultReplaceTexture
    {
        get
        {
            return null;
        }
    }
    
    protected override GarvaFen._AALUITextureCacheMgr _textureCacheMgr
    {
        get
        {
            return null;
        }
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
        _m_curAchieveType = EWCGAchieveType.NONE;
        // Starting with an empty list rather than null lets _refreshItemwnd work before any type
        // is chosen.
        _m_curShowingInfos = new List<WCGAchieveInfo>();
    }
    
    public void RefreshWnd()
    {
        // Showing first means a grid hidden by default becomes visible whenever the window
        // refreshes it.
        base.showWnd();
        if (_m_curAchieveType == EWCGAchieveType.NONE)
        {
            chgType(EWCGAchieveType.COMMON);
        }
        else
        {
            chgType(_m_curAchieveType);
        }
    }

    public void chgType(EWCGAchieveType _type)
    {
        if (wnd == null)
        {
            return;
        }
        _m_curAchieveType = _type;
        _m_curShowingInfos = WCGSingleton<WCGAchieveMgr>.instance.getInfosByType(_m_curAchieveType);
        // A null result from the manager gives an empty grid instead of failing.
        setItemCount(_m_curShowingInfos == null ? 0 : _m_curShowingInfos.Count);
    }

    /// <summary>
    /// Orders entries so that ones with a current step come first, reached steps come before
    /// unreached ones, entries not fully rewarded come before fully rewarded ones, and Id rises
    /// last.
    /// </summary>
    private int _sortForInfos(WCGAchieveInfo a, WCGAchieveInfo b)
    {
        if (a.CurStepInfo == null)
        {
            // Items without a current step move toward the end; two such items compare equal.
            return b.CurStepInfo == null ? 0 : 1;
        }
        if (b.CurStepInfo == null)
        {
            return -1;
        }
        // The bool compare puts true first. Example: a reached and b not gives
        // false.CompareTo(true) = -1, so a sorts ahead of b.
        int result = (b.CurStepInfo.GetState() == EWCGActivityState.REACH).CompareTo(a.CurStepInfo.GetState() == EWCGActivityState.REACH);
        if (result == 0)
        {
            // false sorts before true, so entries with rewards still to receive come before
            // finished ones.
            result = a.IsAllReceiveReward().CompareTo(b.IsAllReceiveReward());
            if (result == 0)
            {
                result = a.Id.CompareTo(b.Id);
            }
        }
        return result;
    }
}
