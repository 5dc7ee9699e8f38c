/*
 * Runs the PVE fight window group as an addition scene. Entering loads every object through the
 * window manager and marks the scene inited when loading completes, and quitting discards them.
 * showScene enters and defers the window's show, or shows directly once entered. hideScene hides
 * only when entered and runs its callback in both cases.
 */
using UnityEngine;

public class WCGGGUIAddScenePVEFight : _ATWCGBasicAdditionUIScene<WCGGGUIAddScenePVEFight>
{
    public WCGGGUIAddScenePVEFight()
        : base()
    {
    }

    protected override void _onEnterScene()
    {
        WCGGGUIPVEFightWndMgr.instance.loadAllObj(setSceneInited);
    }

    protected override void _onQuitScene()
    {
        WCGGGUIPVEFightWndMgr.instance.discardAllObj();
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
            WCGGGUIWndPVEFight.instance.hideWnd();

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
            regInitDelegate(WCGGGUIWndPVEFight.instance.showWnd);
        }
        else
        {
            WCGGGUIWndPVEFight.instance.showWnd();
        }
    }
}
