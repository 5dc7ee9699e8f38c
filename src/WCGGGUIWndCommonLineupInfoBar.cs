/*
 * Wraps a lineup info grid in a singleton window on the ADDITION layer, so callers can push team
 * member lineup data into it through the static instance. The grid sub-window is created once the
 * window's mono is ready, and it is reset and discarded together with this window. Until then,
 * both refresh methods do nothing.
 */
using System;
using System.Collections.Generic;
using GarvaFen;


public class WCGGGUIWndCommonLineupInfoBar : _ATALBasicUIWnd<WCGGGUIMonoCommonLineupInfoBar>
{
    private WCGGGUIWndCommonLineupInfoGrid _m_wLineupInfoGrid;

    #region Custom
    /// <summary>
    /// Created when the type loads; the instance getter builds a new one only if this field has
    /// been set to null.
    /// </summary>
    private static WCGGGUIWndCommonLineupInfoBar _g_instance = new WCGGGUIWndCommonLineupInfoBar();
    #endregion

    public WCGGGUIWndCommonLineupInfoBar() : base(EALUIWndLayer.ADDITION)
    {
    }


    #region Instance
    public static WCGGGUIWndCommonLineupInfoBar instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUIWndCommonLineupInfoBar();
            }
            return _g_instance;
        }
    }
    #endregion

    #region Override
    protected override string _monoAssetPath
    {
        get
        {
            return WCGGGUIMonoCommonLineupInfoBar.assetPath;
        }
    }
    protected override string _monoObjName
    {
        get
        {
            return WCGGGUIMonoCommonLineupInfoBar.objName;
        }
    }
    protected override ALResourceCore _resourceCore
    {
        get
        {
            return WCGGameResCore.instance;
        }
    }
    protected override void _onDiscard()
    {
        if (_m_wLineupInfoGrid != null)
        {
            _m_wLineupInfoGrid.discard();
        }
        _m_wLineupInfoGrid = null;
    }
    protected override void _onHideWnd()
    {
    }
    protected override void _onReset()
    {
        if (_m_wLineupInfoGrid != null)
        {
            _m_wLineupInfoGrid.resetWnd();
        }
    }
    protected override void _onShowWnd()
    {

    }
    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        // Before this runs, and again after _onDiscard, the grid is null and both refresh methods
        // return without effect.
        _m_wLineupInfoGrid = new WCGGGUIWndCommonLineupInfoGrid(wnd.lineupInfoGrid);
    }
    #endregion

    public void refreshLineupInfo(List< WCGTeamMemberInfo> _list)
    {
        if(_m_wLineupInfoGrid == null)
        {
            return;
        }

        // A null or empty list hides the grid, but the list, even when null, is still passed on to
        // the grid's refresh below.
        if(_list ==null || _list.Count < 1)
        {
            _m_wLineupInfoGrid.hideWnd();
        }
        else
        {
            _m_wLineupInfoGrid.showWnd();
        }

        _m_wLineupInfoGrid.refreshTeamLineupInfo(_list);
    }
    public void refreshByTeamMemberInfo(WCGTeamMemberInfo _info)
    {
        if(_m_wLineupInfoGrid == null)
        {
            return;
        }
        // Forwards a single member update without changing the grid's visibility.
        _m_wLineupInfoGrid.refreshByTeamMemberInfo(_info);
    }
}
