/*
 * Streak counter for kills made by the own camp. `init` stores the camp, and `onActorKilled`
 * counts a death only when the killer's team is in that camp. The victim also needs a player and a
 * level with non-zero `cost_population`. A counted death adds that population to the running
 * total, shows it, clears the caller's evaluate flag and returns the current time. Every other
 * case returns the passed time unchanged.
 */
using GarvaFen;
using UnityEngine;

/// <summary>
/// 自己击杀的连杀展示
/// </summary>
public class WCGGGUIWndBattleContinueKillSelfItem : WCGGGUIWndBattleContinueShowBaseItem
{
    /// <summary>
    /// Stays null when `init` gets a null camp, and then no kill is ever counted.
    /// </summary>
    private WCGBattleCampInfo _m_dCampInfo;

    public WCGGGUIWndBattleContinueKillSelfItem(WCGGGUIMonoBattleContinueShowBaseItem _wnd) : base(_wnd)
    { }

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

    }

    public void init(WCGBattleCampInfo _campInfo)
    {
        if (_campInfo == null)
        {
            return;
        }

        _m_dCampInfo = _campInfo;
    }

    public long onActorKilled(WCGActorLogic _killer, WCGActorLogic _beHiter, long _lastShowTimeLine, ref bool _show)
    {
        if (_beHiter == null || _m_dCampInfo == null || _beHiter.BelongTeam == null || _beHiter.BelongTeam.Player == null)
        {
            return _lastShowTimeLine;
        }

        // Camp membership is compared by `CampID`, and any missing link in the killer's chain
        // counts as not self.
        bool _isSelf = _killer != null && _killer.BelongTeam != null && _killer.BelongTeam.campInfo != null && _killer.BelongTeam.campInfo.CampID == _m_dCampInfo.CampID;

        if (_isSelf)
        {
            if (_beHiter.ActorLevel != null)
            {
                // Victims with zero population cost are ignored and leave the show time unchanged.
                if (_beHiter.ActorLevel.cost_population == 0)
                {
                    return _lastShowTimeLine;
                }

                //超出一定时间重置连杀数
                if (Time.realtimeSinceStartup - _lastShowTimeLine >= _AWCGGStageBattle.instance.BattleMgr.MapRef.continue_kill_reset_cula_time / 1000.0f)
                {
                    // This goes through the bar singleton and zeroes both items, this one
                    // included, before the new population is added. For example, with a 5000 ms
                    // reset, a last show at 100 s and a kill at 106 s, the total restarts from
                    // this victim's cost.
                    WCGGGUIWndBattleContinueKillBar.instance.resetConritnueKillNum();
                }

                _show = false;

                _m_lTotalNum += _beHiter.ActorLevel.cost_population;
                _showNum(_m_lTotalNum);
            }

            // Truncated to whole seconds, and returned for own-camp kills even when the victim has
            // no level data.
            return (long)Time.realtimeSinceStartup;
        }
        return _lastShowTimeLine;
    }
}
