/*
 * Singleton battle window that tracks a continue-die item and a continue-kill item for the own
 * camp, then shows a kill/death evaluation once a streak ends. `_onWndInitDone` builds both items
 * from the self team's camp info. `onActorDie` forwards each death to both items; they return the
 * latest show time and clear the evaluate flag when they count something. `onTimeCheck`, polled
 * from outside, shows the evaluation once the configured reset time has passed since that show
 * time. The evaluation then fades both items out.
 */
using UnityEngine;
using GarvaFen;

/// <summary>
/// 连杀效果界面
/// </summary>
public class WCGGGUIWndBattleContinueKillBar : _ATALBasicUIWnd<WCGGGUIMonoBattleContinueKillBar>
{
    /// <summary>
    /// Delayed task that snapshots the bar's serial index when built. When it runs, it fades out
    /// only if no `onActorDie` has happened since.
    /// </summary>
    protected class WCGMonoTaskFadeOutSelfShowTask : _IALBaseMonoTask
    {
        private WCGGGUIWndBattleContinueKillBar _m_sItemWnd;
        private long                            _m_lShowSerialize = 0;

        public WCGMonoTaskFadeOutSelfShowTask(WCGGGUIWndBattleContinueKillBar _mgr)
        {
            _m_sItemWnd = _mgr;
            _m_lShowSerialize = _m_sItemWnd._m_iShowSerialIndex;
        }

        public void deal()
        {
            // A later `onActorDie` increments the index, so a stale task returns without fading.
            if (_m_sItemWnd._m_iShowSerialIndex != _m_lShowSerialize)
            {
                return;
            }

            _m_sItemWnd.fadeOut();
        }
    }

    /// <summary>
    /// Bumped by every `onActorDie` and reset to 0 on init; fade tasks compare against it.
    /// </summary>
    protected int _m_iShowSerialIndex = 0;

    /// <summary>
    /// Created at type initialization; the `instance` getter also recreates it if it is null.
    /// </summary>
    private static WCGGGUIWndBattleContinueKillBar _g_instance = new WCGGGUIWndBattleContinueKillBar();

    /// <summary>
    /// Time of the last counted streak, in whole seconds of `realtimeSinceStartup`, as handed back
    /// by the items.
    /// </summary>
    private long _m_lLastShowtime = 0;
    private WCGGGUIWndBattleContinueKillSelfItem _m_wContinueKillSelfItem;
    private WCGGGUIWndBattleContinueDieSelfItem _m_wContinueDieSelfItem;
    /// <summary>
    /// False while a streak is pending evaluation; items set it false on a counted death, and
    /// `_showEvaluate` sets it back to true.
    /// </summary>
    private bool _m_bIsShowEvaluate = true;

    protected WCGGGUIWndBattleContinueKillBar() : base(EALUIWndLayer.NORMAL_NOOP) { }

    public static WCGGGUIWndBattleContinueKillBar instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUIWndBattleContinueKillBar();
            }
            return _g_instance;
        }
    }

    protected override string _monoAssetPath { get { return WCGGGUIMonoBattleContinueKillBar.assetPath; } }

    protected override string _monoObjName { get { return WCGGGUIMonoBattleContinueKillBar.objName; } }

    protected override GarvaFen.ALResourceCore _resourceCore { get { return WCGGameResCore.instance; } }

    protected override Texture _defaultReplaceTexture { get { return null; } }

    protected override _AALUITextureCacheMgr _textureCacheMgr { get { return null; } }

    protected override void _onShowWnd()
    {
        
    }

    protected override void _onHideWnd()
    {
       
    }

    protected override void _onReset()
    {
        if (_m_wContinueKillSelfItem != null)
        {
            _m_wContinueKillSelfItem.resetWnd();
        }

        if (_m_wContinueDieSelfItem != null)
        {
            _m_wContinueDieSelfItem.resetWnd();
        }
    }

    protected override void _onDiscard()
    {
        if (_m_wContinueKillSelfItem != null)
        {
            _m_wContinueKillSelfItem.discard();
        }

        if (_m_wContinueDieSelfItem != null)
        {
            _m_wContinueDieSelfItem.discard();
        }
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        _m_iShowSerialIndex = 0;

        if (wnd.continueKillShowItem != null)
        {
            _m_wContinueKillSelfItem = new WCGGGUIWndBattleContinueKillSelfItem(wnd.continueKillShowItem);
            // Both items take the self camp's info, which the kill item uses to decide whether a
            // killer belongs to the own camp.
            _m_wContinueKillSelfItem.init(_AWCGGStageBattle.instance.BattleMgr.SelfTeam.campInfo);
        }

        if (wnd.continueDieShowItem != null)
        {
            _m_wContinueDieSelfItem = new WCGGGUIWndBattleContinueDieSelfItem(wnd.continueDieShowItem);
            _m_wContinueDieSelfItem.init(_AWCGGStageBattle.instance.BattleMgr.SelfTeam.campInfo);
        }
    }

    public void onTimeCheck()
    {
        // `continue_kill_reset_cula_time` is in milliseconds. For example, a last show at 100 s
        // and a value of 5000 make the evaluation appear once real time exceeds 105 s.
        if (!_m_bIsShowEvaluate && Time.realtimeSinceStartup > _m_lLastShowtime + _AWCGGStageBattle.instance.BattleMgr.MapRef.continue_kill_reset_cula_time/1000.0f)
        {
            _showEvaluate();
        }
    }

    public void onActorDie(WCGActorLogic _caster, WCGActorLogic _beHiter)
    {
        _m_iShowSerialIndex++;

        if (_m_wContinueDieSelfItem != null)
        {
            // The die item runs first and the kill item gets its returned time, so the kill item's
            // result is the one stored.
            _m_lLastShowtime = _m_wContinueDieSelfItem.onActorDie(_caster, _beHiter, _m_lLastShowtime, ref _m_bIsShowEvaluate);
        }

        if (_m_wContinueKillSelfItem != null)
        {
            _m_lLastShowtime = _m_wContinueKillSelfItem.onActorKilled(_caster, _beHiter, _m_lLastShowtime, ref _m_bIsShowEvaluate);
        }
    }

    private void _showEvaluate()
    {
        // Needs both items and a pending streak; otherwise the flag stays as it is.
        if (_m_bIsShowEvaluate || _m_wContinueDieSelfItem == null || _m_wContinueKillSelfItem == null)
        {
            return;
        }

        if (wnd != null)
        {
            if (_m_wContinueKillSelfItem != null)
            {
                ALUGUICommon.setLabelTxt(wnd.killNum, _m_wContinueKillSelfItem.TotalNum);
            }

            if (_m_wContinueDieSelfItem != null)
            {
                ALUGUICommon.setLabelTxt(wnd.beKillNum, _m_wContinueDieSelfItem.TotalNum);
            }

            // The key comes from the kills/deaths ratio, and 10 is used when there are no deaths.
            // For example, 6 kills and 3 deaths give 2, and 4 kills with 0 deaths give 10.
            _showAnim(wnd.getStepKey(_m_wContinueDieSelfItem.TotalNum == 0 ? 10 : (float)_m_wContinueKillSelfItem.TotalNum/(float)_m_wContinueDieSelfItem.TotalNum));
        }

        // Set even when `wnd` is null, so one streak is evaluated at most once.
        _m_bIsShowEvaluate = true;
    }

    private void _showAnim(string _key)
    {
        if (wnd == null || wnd.evaluteAnim == null)
        {
            return;
        }

        wnd.evaluteAnim.Play(_key);

        // The evaluation animation plays, then each item fades out if it is showing.
        fadeOut();
    }

    public void fadeOut()
    {
        if (_m_wContinueDieSelfItem != null)
        {
            _m_wContinueDieSelfItem.fadeOut();
        }

        if (_m_wContinueKillSelfItem != null)
        {
            _m_wContinueKillSelfItem.fadeOut();
        }
    }

    /// <summary>
    /// Zeroes both items' totals; the kill item calls this when the gap since the last show reaches
    /// the reset time.
    /// </summary>
    public void resetConritnueKillNum()
    {
        if (_m_wContinueDieSelfItem != null)
        {
            _m_wContinueDieSelfItem.resetNum();
        }

        if (_m_wContinueKillSelfItem != null)
        {
            _m_wContinueKillSelfItem.resetNum();
        }
    }
}
