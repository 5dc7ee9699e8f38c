/*
 * One team's entry in the kill grid. `init` shows the player's head icon and name and marks the
 * entry when the team is the self team. `_showActorKill` plays a streak animation keyed by the
 * count, writes the count to the label and bumps a serial index. It then queues a
 * `WCGMonoTaskFadeOutShowTask` that fades out after `fadeOutAnimShowCountDownTime`, but only if no
 * newer show happened in the meantime. The icon texture is released on reset and discard.
 */
using UnityEngine;
using GarvaFen;

/// <summary>
/// 连杀队伍展示
/// </summary>
public class WCGGGUIWndBattleContinueKillGridItemWnd : _ATALBasicUISubWnd<WCGGGUIMonoBattleContinueKillGridItemWnd>
{

    /// <summary>
    /// Snapshots the item's serial index when created, so only the task from the most recent show
    /// can trigger the fade.
    /// </summary>
    protected class WCGMonoTaskFadeOutShowTask : _IALBaseMonoTask
    {
        private WCGGGUIWndBattleContinueKillGridItemWnd _m_sItemWnd;
        private long                                    _m_lShowSerialize = 0;

        public WCGMonoTaskFadeOutShowTask(WCGGGUIWndBattleContinueKillGridItemWnd _mgr)
        {
            _m_sItemWnd = _mgr;
            _m_lShowSerialize = _m_sItemWnd.ShowSerialIndex;
        }

        public void deal()
        {
            // A newer show has incremented the index, so this older task leaves the animation
            // alone.
            if (_m_sItemWnd.ShowSerialIndex != _m_lShowSerialize)
            {
                return;
            }

            _m_sItemWnd.fadeOut();
        }
    }

    /// <summary>
    /// Counts shows since init; each show increments it before queuing its fade task.
    /// </summary>
    private int _m_iShowSerialIndex = 0;
    private WCGGuiWndTexture _m_wPlayerIcon;
    private WCGBattleTeam _m_tTeam;

    public WCGGGUIWndBattleContinueKillGridItemWnd(WCGGGUIMonoBattleContinueKillGridItemWnd _wnd) : base(_wnd)
    { }

    public int ShowSerialIndex { get { return _m_iShowSerialIndex; } }

    protected override Texture _defaultReplaceTexture { get { return null; } }

    protected override _AALUITextureCacheMgr _textureCacheMgr { get { return null; } }

    protected override void _onDiscard()
    {
        if (_m_wPlayerIcon != null)
        {
            _m_wPlayerIcon.discardTexture();
        }

        _m_wPlayerIcon = null;
    }

    protected override void _onHideWnd()
    {
       
    }

    protected override void _onReset()
    {
        // Reset frees the texture but keeps the wrapper, so a later `init` can set a new icon;
        // discard also drops the wrapper.
        if (_m_wPlayerIcon != null)
        {
            _m_wPlayerIcon.discardTexture();
        }
    }

    protected override void _onShowWnd()
    {
       
    }

    protected override void _onWndInitDone()
    {
        if (wnd.imgIcon != null)
        {
            // Without an `imgIcon` in the layout the wrapper stays null and `init` skips the head
            // picture.
            _m_wPlayerIcon = new WCGGuiWndTexture(wnd.imgIcon);
        }

        _m_iShowSerialIndex = 0;
    }

    public void init(WCGBattleTeam _team)
    {
        if (_team == null)
        {
            return;
        }

        _m_tTeam = _team;
        // The self-team marker is shown only when this team is the battle's self team.
        ALUGUICommon.setGameObjEnable(wnd.selfShowList, _m_tTeam == _AWCGGStageBattle.instance.BattleMgr.SelfTeam);

        if (_m_tTeam.Player != null)
        {
            if (_m_wPlayerIcon != null)
            {
                _m_wPlayerIcon.setTexture(_m_tTeam.Player.playerHeadPic);
            }
            ALUGUICommon.setLabelTxt(wnd.txtName,_m_tTeam.Player.playerName);
        }
    }

    public void onTimeCheck()
    {
        if (_m_tTeam == null || _m_tTeam.DataAnalysisMgr == null)
        {
            return;
        }
    }

    private void _showActorKill(int _population)
    {
        if (wnd != null)
        {
            _showAnim(wnd.getStepKey(_population));
            ALUGUICommon.setLabelTxt(wnd.actorKillNumText, _population);
            // Incremented before the task is built, so the task captures the new value. For
            // example, a value of 3 becomes 4 and the task stores 4; a second show raises it to 5
            // and the first task then does nothing.
            _m_iShowSerialIndex++;
            ALMonoTaskMgr.instance.addMonoTask(new WCGMonoTaskFadeOutShowTask(this), wnd.fadeOutAnimShowCountDownTime);
        }
    }

    public void fadeOut()
    {
        // Plays the fixed `fade_out` animation state; it does nothing when the window or animator
        // is missing.
        _showAnim("fade_out");
    }

    private void _showAnim(string _key)
    {
        if (wnd == null || wnd.anim == null)
        {
            return;
        }

        wnd.anim.Play(_key);
    }
}
