/*
 * Singleton window that shows both camps' team lists during a battle replay and lets the viewer
 * hide or show the opponent panel. _onWndInitDone wraps the hide toggle and the two team grids
 * from the prefab, and binds the toggle click to the replay manager's toggleHideOpponentTeam.
 * While the window is shown, it listens to the manager's onHideOpponentTeamChg event, so a toggle
 * click goes through the manager and returns as a call that sets the toggle and the animator's
 * "show" flag. Each show reads the current hide flag and rebuilds the left and right grids from
 * the manager's leftCamp and rightCamp.
 */
using UnityEngine;
using GarvaFen;

//-------------------------------------------------------------
public class WCGGGUIWndReplayOpponentTeam : _ATALBasicUIWnd<WCGGGUIMonoReplayOpponentTeam>
//============================================================= 
{
    /// <summary>
    /// Created eagerly when the class loads; the getter recreates it only if the field has been set
    /// to null.
    /// </summary>
    private static WCGGGUIWndReplayOpponentTeam _g_instance = new WCGGGUIWndReplayOpponentTeam();

    private WCGGGUIWndReplayControlToggle _m_wTgeHide = null;
    private WCGGGUIWndReplayTeamGrid _m_wLeftCampTeam = null;
    private WCGGGUIWndReplayTeamGrid _m_wRightCampTeam = null;

    protected WCGGGUIWndReplayOpponentTeam() : base(EALUIWndLayer.NORMAL) { }

    public static WCGGGUIWndReplayOpponentTeam instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUIWndReplayOpponentTeam();
            }

            return _g_instance;
        }
    }

    protected override string _monoAssetPath
    {
        get
        {
            return WCGGGUIMonoReplayOpponentTeam.assetPath;
        }
    }

    protected override string _monoObjName
    {
        get
        {
            return WCGGGUIMonoReplayOpponentTeam.objName;
        }
    }

    protected override ALResourceCore _resourceCore
    {
        get
        {
            return WCGGameResCore.instance;
        }
    }

    protected override void _onShowWnd()
    {
        // The handler is added on show and removed on hide, so changes made while hidden are not
        // received; _refreshWnd then syncs the window to the manager's current state.
        WCGSingleton<WCGGGUIBattleReplayOpMgr>.instance.onHideOpponentTeamChg += _onHideOpponentTeam;

        _refreshWnd();
    }

    protected override void _onHideWnd()
    {
        WCGSingleton<WCGGGUIBattleReplayOpMgr>.instance.onHideOpponentTeamChg -= _onHideOpponentTeam;
    }

    protected override void _onReset()
    {
        if (_m_wTgeHide != null)
        {
            _m_wTgeHide.resetWnd();
        }
        if (_m_wLeftCampTeam != null)
        {
            _m_wLeftCampTeam.resetWnd();
        }
        if (_m_wRightCampTeam != null)
        {
            _m_wRightCampTeam.resetWnd();
        }
    }

    protected override void _onDiscard()
    {
        if (_m_wTgeHide != null)
        {
            _m_wTgeHide.discard();
        }
        _m_wTgeHide = null;

        if (_m_wLeftCampTeam != null)
        {
            _m_wLeftCampTeam.discard();
        }
        _m_wLeftCampTeam = null;

        if (_m_wRightCampTeam != null)
        {
            _m_wRightCampTeam.discard();
        }
        _m_wRightCampTeam = null;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        if (wnd.monoTgeHide != null)
        {
            _m_wTgeHide = new WCGGGUIWndReplayControlToggle(wnd.monoTgeHide);

            _m_wTgeHide.clickDelegate += _onClickTgeHide;
        }

        if (wnd.monoTeamGrid_self != null)
        {
            _m_wLeftCampTeam = new WCGGGUIWndReplayTeamGrid(wnd.monoTeamGrid_self);
        }

        if (wnd.monoTeamGrid_enemy != null)
        {
            _m_wRightCampTeam = new WCGGGUIWndReplayTeamGrid(wnd.monoTeamGrid_enemy);
        }
    }

    private void _refreshWnd()
    {
        _onHideOpponentTeam(WCGSingleton<WCGGGUIBattleReplayOpMgr>.instance.hideOpponentTeam);

        if (_m_wLeftCampTeam != null)
        {
            _m_wLeftCampTeam.setCampTeamList(WCGSingleton<WCGGGUIBattleReplayOpMgr>.instance.leftCamp);
        }
        if (_m_wRightCampTeam != null)
        {
            _m_wRightCampTeam.setCampTeamList(WCGSingleton<WCGGGUIBattleReplayOpMgr>.instance.rightCamp);
        }
    }

    /// <summary>
    /// Shared by the manager event and _refreshWnd. The animator "show" flag is the inverse of the
    /// hide flag.
    /// </summary>
    private void _onHideOpponentTeam(bool _isHide)
    {
        _m_wTgeHide.setSelected(_isHide);

        _setShowAnimState(!_isHide);
    }

    private void _setShowAnimState(bool _show)
    {
        if (null == wnd || wnd.anim == null)
        {
            return;
        }

        wnd.anim.SetBool("show", _show);
    }

    /// <summary>
    /// The toggle's own value is ignored: the manager flips its flag, and the resulting event sets
    /// the toggle to match.
    /// </summary>
    private void _onClickTgeHide(bool _isOn)
    {
        WCGSingleton<WCGGGUIBattleReplayOpMgr>.instance.toggleHideOpponentTeam();
    }
}
