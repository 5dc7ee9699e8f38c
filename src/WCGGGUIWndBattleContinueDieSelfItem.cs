/// <summary>
/// Keeps a running total of the population cost of units that die on the tracked camp and shows
/// that total through the base item's number display. onActorDie filters each death by actor type,
/// team and camp. When a death passes, it may reset the continuous-kill bar, then adds the cost,
/// and returns the new timestamp that the caller passes back on the next death.
/// </summary>
public class WCGGGUIWndBattleContinueDieSelfItem : WCGGGUIWndBattleContinueShowBaseItem {
    
    private WCGBattleCampInfo _m_dCampInfo;

    public WCGGGUIWndBattleContinueDieSelfItem(WCGGGUIMonoBattleContinueShowBaseItem _wnd) : base(_wnd) {

    }

    protected override void _onShowWnd() {
    }

    protected override void _onHideWnd() {
    }

    protected override void _onReset() {
    }

    protected override void _onDiscard() {
    }

    protected override void _onWndInitDone() {
    }

    /// <summary>
    /// A null camp is ignored, and until a camp is set, onActorDie changes nothing and returns the
    /// timestamp it was given.
    /// </summary>
    public void init(WCGBattleCampInfo _campInfo) {
        if (_campInfo == null) {
            return;
        }
        _m_dCampInfo = _campInfo;
    }
    
    /// <summary>
    /// Returns the time of this counted death, truncated to whole seconds since startup, or the
    /// unchanged _lastShowTimeLine if the death is filtered out. _show is only ever set to false,
    /// never to true.
    /// </summary>
    public long onActorDie(WCGActorLogic _killer, WCGActorLogic _beHiter, long _lastShowTimeLine, ref bool _show) {
        if (_beHiter == null || _beHiter.ActorRef.actor_type == EWCGActorType.BUILDING) {
            return _lastShowTimeLine;
        }
        if (_m_dCampInfo == null) {
            return _lastShowTimeLine;
        }

        // Units with no team, or on a shared team, are not counted for any camp.
        if (_beHiter.BelongTeam == null || _beHiter.BelongTeam.IsShareTeam) {
            return _lastShowTimeLine;
        }

        if (_beHiter.BelongTeam != null && _beHiter.BelongTeam.campInfo != null &&
            _beHiter.BelongTeam.campInfo.CampID == _m_dCampInfo.CampID) {
            if (_beHiter.ActorLevel != null) {
                // A unit that costs no population leaves both the total and the timestamp
                // unchanged.
                if (_beHiter.ActorLevel.cost_population == 0) {
                    return _lastShowTimeLine;
                }
                // continue_kill_reset_cula_time is divided by 1000, so it is treated as
                // milliseconds. For example, with 5000 and the last counted death 6 s ago, 6 >= 5
                // and the kill bar's count is reset.
                if (UnityEngine.Time.realtimeSinceStartup - _lastShowTimeLine >= _AWCGGStageBattle.instance.BattleMgr.MapRef.continue_kill_reset_cula_time/1000f) {
                    WCGGGUIWndBattleContinueKillBar.instance.resetConritnueKillNum();
                }
                _show = false;
                _m_lTotalNum += _beHiter.ActorLevel.cost_population;
                _showNum(_m_lTotalNum);
            }
            // A death on this camp with a null ActorLevel adds nothing to the total but still
            // returns the current time, which becomes the new last-show timestamp.
            return (long)UnityEngine.Time.realtimeSinceStartup;
        }
        return _lastShowTimeLine;
    }
}
