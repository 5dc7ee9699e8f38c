/*
 * Thin sub-window that plays a named animation on the star's animation component. play does
 * nothing when the window or its animation is missing.
 */
using UnityEngine;
using UnityEngine.UI;

using GarvaFen;

public class WCGGGUIWndGradeStar : _ATALBasicUISubWnd<WCGGGUIMonoGradeStar>
{
    public WCGGGUIWndGradeStar(WCGGGUIMonoGradeStar _wnd) : base(_wnd)
    {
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
        if (null == wnd)
        {
            return;
        }
    }

    public void play(string _animName)
    {
        if (wnd == null || wnd.anim == null)
        {
            return;
        }
        wnd.anim.Play(_animName);
    }
}
