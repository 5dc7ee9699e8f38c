/*
 * Runs the team member window group as an addition scene. Entering loads every object through the
 * window manager and marks the scene inited when loading completes, and quitting discards the
 * objects. showScene enters and defers the window's show, or shows directly once entered.
 * hideScene hides only when entered and runs its callback either way.
 */
using UnityEngine;

public class WCGGGUIAddSceneTeamMember : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneTeamMember>
{
    public WCGGGUIAddSceneTeamMember()
        : base()
    { }

    protected override void _onEnterScene()
    {
        WCGGGUITeamMemberWndMgr.instance.loadAllObj(setSceneInited);
    }

    protected override void _onQuitScene()
    {
        WCGGGUITeamMemberWndMgr.instance.discardAllObj();
    }

    protected override void _onSceneInited()
    { }

    public void hideScene(System.Action _delegate)
    {
        if (!isEntered)
        {
            if (null != _delegate)
            {
                _delegate();
            }
        }
        else
        {
            WCGGGUIWndTeamMember.instance.hideWnd();

            if (null != _delegate)
            {
                _delegate();
            }
        }
    }

    public void showScene()
    {
        if (!isEntered)
        {
            enterScene();
            // The show waits for the init callback, which loadAllObj triggers through
            // setSceneInited.
            regInitDelegate(WCGGGUIWndTeamMember.instance.showWnd);
        }
        else
        {
            WCGGGUIWndTeamMember.instance.showWnd();
        }
    }
}
