/*
 * Runs the achievement window as a singleton. On init it wraps each non-null left-tab mono and the
 * item grid mono. On show it subscribes to the achieve manager's state and reward change events,
 * refreshes the grid, red tips and points, and selects COMMON if no type is chosen yet. ChgType
 * moves the highlight from the old tab to the new one and passes the type on to the content grid.
 * Hide removes the same two handlers, reset resets and empties the tabs, and discard releases tabs
 * and grid.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class WCGGGUIWndAchieve : _AWCGGGUIBasicWnd<WCGGGUIMonoAchieve>
{
    /// <summary>
    /// Filled eagerly; the instance getter below still recreates it if it is ever null.
    /// </summary>
    private static WCGGGUIWndAchieve _g_instance = new WCGGGUIWndAchieve();
    
    private List<WCGGGUIWndAchievementLeftTabItem> _m_wLeftTabList;
    
    private WCGGGUIWndAchievementContentGrid _m_wContentGrid;
    
    /// <summary>
    /// NONE means no tab is selected; init sets it and _onShowWnd reacts to it.
    /// </summary>
    private EWCGAchieveType _m_eCurAchieveType;
        
    public WCGGGUIWndAchieve()
            : base(GarvaFen.EALUIWndLayer.NORMAL)
    {
    }
    
    public static WCGGGUIWndAchieve instance
    {
        get
        {
            if (WCGGGUIWndAchieve._g_instance == null)
            {
                WCGGGUIWndAchieve._g_instance = new WCGGGUIWndAchieve();
            }
            return WCGGGUIWndAchieve._g_instance;
        }
    }
    
    protected override string _monoAssetPath
    {
        get
        {
            return WCGGGUIMonoAchieve.assetPath;
        }
    }
    
    protected override string _monoObjName
    {
        get
        {
            return WCGGGUIMonoAchieve.objName;
        }
    }

    protected override GarvaFen.ALResourceCore _resourceCore
    {
        get
        {
            return WCGGameResCore.instance;
        }
    }

    protected override void _onDiscard()
    {
        if (this._m_wLeftTabList != null)
        {
            for (int i = 0; i < this._m_wLeftTabList.Count; i++)
            {
                if (this._m_wLeftTabList[i] != null)
                {
                    this._m_wLeftTabList[i].discard();
                }
            }
            // Discard drops the list entirely, while _onReset below only clears it.
            this._m_wLeftTabList = null;
        }
        if (this._m_wContentGrid != null)
        {
            this._m_wContentGrid.discard();
        }
        this._m_wContentGrid = null;
    }
    
    /// <summary>
    /// Leaves _m_eCurAchieveType unchanged, so a later show keeps the previously chosen type.
    /// </summary>
    protected override void _onReset()
    {
        if (this._m_wLeftTabList != null)
        {
            for (int i = 0; i < this._m_wLeftTabList.Count; i++)
            {
                if (this._m_wLeftTabList[i] != null)
                {
                    this._m_wLeftTabList[i].resetWnd();
                }
            }
            // After Clear, the loops in _refreshPoint, _refreshRedTip and _getTabByType find no
            // tabs until the list is filled again.
            this._m_wLeftTabList.Clear();
        }
        if (this._m_wContentGrid != null)
        {
            this._m_wContentGrid.resetWnd();
        }
    }
    
    protected override void _onHideWnd()
    {
        WCGAchieveMgr instance = WCGSingleton<WCGAchieveMgr>.instance;
        // A fresh Action over the same method equals the one added in _onShowWnd, because delegate
        // equality compares target and method. Without this removal the handlers would keep firing
        // while hidden and would stack up with each show.
        instance.AcStateChg = (Action)Delegate.Remove(instance.AcStateChg, new Action(this._refreshContent));
        WCGAchieveMgr instance2 = WCGSingleton<WCGAchieveMgr>.instance;
        instance2.AcReceiveChg = (Action)Delegate.Remove(instance2.AcReceiveChg, new Action(this._refreshPoint));
    }
    
    protected override void _onShowWnd()
    {
        WCGAchieveMgr instance = WCGSingleton<WCGAchieveMgr>.instance;
        // Subscribing before the first refresh means a change that arrives during show still
        // reaches the window.
        instance.AcStateChg = (Action)Delegate.Combine(instance.AcStateChg, new Action(this._refreshContent));
        WCGAchieveMgr instance2 = WCGSingleton<WCGAchieveMgr>.instance;
        instance2.AcReceiveChg = (Action)Delegate.Combine(instance2.AcReceiveChg, new Action(this._refreshPoint));

        // _refreshContent reloads the grid and red tips; _refreshPoint sets each tab's point
        // count.
        _refreshContent();
        _refreshPoint();
        // Only true on the first show after init, so later shows keep the tab the player last
        // chose.
        if (_m_eCurAchieveType == EWCGAchieveType.NONE)
        {
            ChgType(EWCGAchieveType.COMMON);
        }
    }
    
    protected override void _onWndInitDone()
    {
        if (null == this.wnd)
        {
            return;
        }
        if (null != this.wnd.monoLeftTabList)
        {
            // Null monos are skipped, so indices in this list may not match indices in the mono
            // list.
            _m_wLeftTabList = new List<WCGGGUIWndAchievementLeftTabItem>();
            WCGGGUIWndAchievementLeftTabItem newTab = null;
            for (int i = 0; i < this.wnd.monoLeftTabList.Count; i++)
            {
                if (this.wnd.monoLeftTabList[i] == null)
                {
                    continue;
                }
                newTab = new WCGGGUIWndAchievementLeftTabItem(this.wnd.monoLeftTabList[i]);
                // All tabs start unselected; ChgType sets the highlight.
                newTab.setSelected(false);
                _m_wLeftTabList.Add(newTab);
            }
        }

        if (null != this.wnd.monoItemGrid)
        {
            this._m_wContentGrid = new WCGGGUIWndAchievementContentGrid(this.wnd.monoItemGrid);
        }
        
        _m_eCurAchieveType = EWCGAchieveType.NONE;
    }

    /// <summary>
    /// Handler for AcStateChg: reloads the grid for its current type, then refreshes every tab's
    /// red-tip count.
    /// </summary>
    private void _refreshContent()
    {
        if (_m_wContentGrid != null)
        {
            _m_wContentGrid.RefreshWnd();
        }
        _refreshRedTip();
    }

    /// <summary>
    /// Handler for AcReceiveChg: asks the manager for each tab type's achievement points.
    /// </summary>
    private void _refreshPoint()
    {
        if (_m_wLeftTabList == null)
        {
            return;
        }
        for (int i = 0; i < _m_wLeftTabList.Count; i++)
        {
            if (_m_wLeftTabList[i] != null)
            {
                int cNum = WCGSingleton<WCGAchieveMgr>.instance.getAchievePoint(_m_wLeftTabList[i].AchieveType);
                _m_wLeftTabList[i].setPoint(cNum);
            }
        }
    }

    private void _refreshRedTip()
    {
        if (_m_wLeftTabList == null)
        {
            return;
        }
        for (int i = 0; i < _m_wLeftTabList.Count; i++)
        {
            if (_m_wLeftTabList[i] != null)
            {
                var cNum = WCGSingleton<WCGAchieveMgr>.instance.getAchievementRedTipNum(_m_wLeftTabList[i].AchieveType);
                _m_wLeftTabList[i].setRedTip(cNum);
            }
        }
    }
    
    /// <summary>
    /// Same-type calls return early, so tab highlight and grid reload happen only on a real change.
    /// Example: on first show the current type is NONE. ChgType(COMMON) looks up a NONE tab, which
    /// is normally absent, so nothing is unselected. It then selects the COMMON tab and switches
    /// the grid to COMMON.
    /// </summary>
    public void ChgType(EWCGAchieveType _type)
    {
        if (_type == _m_eCurAchieveType)
        {
            return;
        }
        WCGGGUIWndAchievementLeftTabItem preItem = _getTabByType(_m_eCurAchieveType);
        if (preItem != null)
        {
            preItem.setSelected(false);
        }
        _m_eCurAchieveType = _type;
        WCGGGUIWndAchievementLeftTabItem curItem = _getTabByType(_m_eCurAchieveType);
        if (curItem != null)
        {
            curItem.setSelected(true);
        }
        if (_m_wContentGrid != null)
        {
            _m_wContentGrid.chgType(_m_eCurAchieveType);
        }
    }

    /// <summary>
    /// Returns the first tab whose AchieveType matches; if two tabs share a type, only the first is
    /// ever selected here.
    /// </summary>
    private WCGGGUIWndAchievementLeftTabItem _getTabByType(EWCGAchieveType _type)
    {
        if (_m_wLeftTabList == null)
        {
            return null;
        }
        for (int i = 0; i < _m_wLeftTabList.Count; i++)
        {
            if (_m_wLeftTabList[i] != null && _m_wLeftTabList[i].AchieveType == _type)
            {
                return _m_wLeftTabList[i];
            }
        }
        return null;
    }
}
