/*
 * Shows the pre-battle versus screen, with two opponent grids: one for the own camp and one for
 * the enemy. The grids are built from the mono at init. Each time the window opens they are filled
 * from the camp data held by the preparation addition scene. While shown, the window listens for
 * match player updates and patches the matching grid item in place. showVSInfo and showTimeCount
 * fire animator triggers and can schedule a callback after a configured duration.
 */
using System;
using UnityEngine;

using GarvaFen;

public class WCGGGUIWndBattlePreparation : _ATALBasicUIWnd<WCGGGUIMonoBattlePreparation> {
    protected override string _monoAssetPath {
        get {
            return WCGGGUIMonoBattlePreparation.assetPath;
        }
    }

    protected override string _monoObjName {
        get {
            return WCGGGUIMonoBattlePreparation.objName;
        }
    }

    protected override ALResourceCore _resourceCore {
        get {
            return WCGGameResCore.instance;
        }
    }

    #region Singleton
    private static WCGGGUIWndBattlePreparation _g_instance = new WCGGGUIWndBattlePreparation();

    public static WCGGGUIWndBattlePreparation instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUIWndBattlePreparation();
            }

            return _g_instance;
        }
    }

    protected WCGGGUIWndBattlePreparation() : base(EALUIWndLayer.ADDITION) { }
    #endregion

    /// <summary>
    /// Own-camp grid, fed from selfCamp; the right grid is fed from enemyCamp.
    /// </summary>
    private WCGGGUIWndOpponentGrid _m_wLeftSubWnd;
    private WCGGGUIWndOpponentGrid _m_wRightSubWnd;

    protected override void _onShowWnd() {
        // Subscribed on show and removed on hide, so the handler is attached once per visible
        // period.
        WCGSingleton<WCGMatchMgr>.instance.onMatchPlayerInfoChg += _onMatchPlayerInfoChg;

        _refreshWnd();
    }

    protected override void _onHideWnd() {
        WCGSingleton<WCGMatchMgr>.instance.onMatchPlayerInfoChg -= _onMatchPlayerInfoChg;
    }

    /// <summary>
    /// Reset discards the grids and clears their references. After a reset the window has no
    /// grids until init runs again.
    /// </summary>
    protected override void _onReset() {
        if (_m_wLeftSubWnd != null)
            _m_wLeftSubWnd.discard();
        _m_wLeftSubWnd = null;

        if (_m_wRightSubWnd != null)
            _m_wRightSubWnd.discard();
        _m_wRightSubWnd = null;
    }

    /// <summary>
    /// Same release as reset: both grids are discarded and their references dropped.
    /// </summary>
    protected override void _onDiscard() {
        if (_m_wLeftSubWnd != null)
            _m_wLeftSubWnd.discard();
        _m_wLeftSubWnd = null;

        if (_m_wRightSubWnd != null)
            _m_wRightSubWnd.discard();
        _m_wRightSubWnd = null;
    }

    protected override void _onWndInitDone() {
        if (null == wnd)
            return;

        // Each grid is created only when its mono part exists; every later use checks for null.
        if (null != wnd.monoSelfGrid)
            _m_wLeftSubWnd = new WCGGGUIWndOpponentGrid(wnd.monoSelfGrid);

        if (null != wnd.monoEnemyGrid)
            _m_wRightSubWnd = new WCGGGUIWndOpponentGrid(wnd.monoEnemyGrid);
    }

    void _refreshWnd() {
        WCGMatchCampPlayerData selfCamp = WCGSingleton<WCGGGUIAddSceneBattlePreparation>.instance.selfCamp;
        WCGMatchCampPlayerData enemyCamp = WCGSingleton<WCGGGUIAddSceneBattlePreparation>.instance.enemyCamp;

        // Ready tags are hidden right after the list is set, so the grids open with nobody marked
        // ready.
        if (_m_wLeftSubWnd != null && selfCamp != null) {  
            _m_wLeftSubWnd.setItemsList(selfCamp.playerList);
            _m_wLeftSubWnd.hideAllReadyTag();
        }

        if (_m_wRightSubWnd != null && enemyCamp != null) {
            _m_wRightSubWnd.setItemsList(enemyCamp.playerList);
            _m_wRightSubWnd.hideAllReadyTag();
        }
    }

    /// <summary>
    /// The callback is scheduled only when one is given; a configured duration of zero or less
    /// falls back to 4.
    /// </summary>
    public void showVSInfo(Action _doneDelegate) {
        _setTriggerEvent("vs");

        if(_doneDelegate != null)
            ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(_doneDelegate), 
                wnd.vsInfoDurationTime > 0 ? wnd.vsInfoDurationTime : 4);
    }

    public void showTimeCount(int _secLeft, Action _doneDelegate = null) {
        // The trigger name carries the count: 3 seconds left fires "time_3", so each shown count
        // needs a matching trigger in the animator.
        _setTriggerEvent("time_" + _secLeft);

        if (_doneDelegate != null)
            ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(_doneDelegate),
                wnd.countTimeDurationTime > 0 ? wnd.countTimeDurationTime : 4);
    }

    /// <summary>
    /// Silently skipped when the window or its animator is missing.
    /// </summary>
    void _setTriggerEvent(string _eventStr) {
        if (null == wnd || wnd.anim == null)
            return;

        wnd.anim.SetTrigger(_eventStr);
    }

    /// <summary>
    /// Looks up the player by UID in each grid and refreshes the first matching item there,
    /// skipping items that have no player. A UID found in neither grid changes nothing.
    /// </summary>
    void _onMatchPlayerInfoChg(WCGTeamMemberInfo _player) {
        if (_player == null)
            return;

        WCGGGUIWndOpponentItem opponentItem = null;
        if (_m_wLeftSubWnd != null) {
            for (int i = 0; i < _m_wLeftSubWnd.ItemList.Count; ++i) {
                opponentItem = _m_wLeftSubWnd.ItemList[i];
                if (opponentItem == null || opponentItem.player == null)
                    continue;

                if (opponentItem.player.UID == _player.UID) {
                    opponentItem.setOpponentItem(_player);

                    break;
                }
            }
        }

        if (_m_wRightSubWnd != null) {
            for (int i = 0; i < _m_wRightSubWnd.ItemList.Count; ++i) {
                opponentItem = _m_wRightSubWnd.ItemList[i];
                if (opponentItem == null || opponentItem.player == null)
                    continue;

                if (opponentItem.player.UID == _player.UID) {
                    opponentItem.setOpponentItem(_player);

                    break;
                }
            }
        }
    }
}
