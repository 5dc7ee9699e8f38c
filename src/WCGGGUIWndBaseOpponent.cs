/*
 * Sub window for one battle opponent. When its init completes, it wraps whichever of the player
 * icon, grade icon and race icon parts the mono provides. setOpponentDetail then copies a
 * BattleRecordOpponent's texture index, name, grade, star honor, legend score and race icon into
 * those wrappers. Reset clears the parts but keeps the wrappers for reuse, while discard releases
 * the wrappers and drops the references.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIWndBaseOpponent : _ATALBasicUISubWnd<WCGGGUIMonoBaseOpponent>
{
    private WCGGGUIWndPlayerIcon _m_wPlayerIcon;
    private WCGGGUIWndGradeIcon _m_wGradeWnd;
    private WCGGuiWndSprite _m_wRaceIconWnd;

    public WCGGGUIWndBaseOpponent(WCGGGUIMonoBaseOpponent _wnd)
        : base(_wnd)
    {

    }
    protected override void _onShowWnd()
    {
    }

    protected override void _onHideWnd()
    {
    }

    /// <summary>
    /// The wrappers are kept; the icon and grade parts reset themselves, and only the race icon's
    /// texture is released.
    /// </summary>
    protected override void _onReset()
    {
        if (_m_wPlayerIcon != null)
        {
            _m_wPlayerIcon.resetWnd();
        }
        if (_m_wGradeWnd != null)
        {
            _m_wGradeWnd.resetWnd();
        }
        if (_m_wRaceIconWnd != null)
        {
            _m_wRaceIconWnd.discardTexture();
        }
    }

    protected override void _onDiscard()
    {
        if (_m_wPlayerIcon != null)
        {
            _m_wPlayerIcon.discard();
        }
        _m_wPlayerIcon = null;

        if (_m_wGradeWnd != null)
        {
            _m_wGradeWnd.discard();
        }
        _m_wGradeWnd = null;

        if (_m_wRaceIconWnd != null)
        {
            _m_wRaceIconWnd.discard();
        }
        _m_wRaceIconWnd = null;
    }

    protected override void _onWndInitDone()
    {
        // The parts are created only here. If the mono is missing, every later call finds null
        // wrappers and does nothing.
        if (null == wnd)
        {
            return;
        }
        if (wnd.monoPlayerIcon != null)
        {
            _m_wPlayerIcon = new WCGGGUIWndPlayerIcon(wnd.monoPlayerIcon);
        }
        if (wnd.monoGradeIcon != null)
        {
            _m_wGradeWnd = new WCGGGUIWndGradeIcon(wnd.monoGradeIcon);
        }
        if (wnd.imgRaceIcon != null)
        {
            _m_wRaceIconWnd = new WCGGuiWndSprite(wnd.imgRaceIcon);
        }
    }

    /// <summary>
    /// A null opponent leaves the current display untouched, and each part missing from the mono is
    /// skipped.
    /// </summary>
    public void setOpponentDetail(BattleRecordOpponent _opponent)
    {
        if (_opponent == null)
        {
            return;
        }

        if (_m_wPlayerIcon != null)
        {
            _m_wPlayerIcon.setPlayerIcon(_opponent.texIndex, _opponent.name, string.Empty);
        }
       

        if (_m_wGradeWnd != null)
        {
            _m_wGradeWnd.setGrades(_opponent.grade, _opponent.starHoner, _opponent.legendScore);
        }

        if (_m_wRaceIconWnd != null)
        {
            _m_wRaceIconWnd.setTexture(_opponent.raceIcon);
        }
    }
}
