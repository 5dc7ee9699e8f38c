/*
 * Runs the qualifying window group as an addition scene. Entering loads every object through the
 * window manager and inits the scene when loading is done, and quitting discards them. showScene
 * enters and defers the window show to init, or shows right away once entered. hideScene hides
 * only when entered and always runs its callback.
 */
using UnityEngine;

public class WCGGGUIAddSceneQualifying : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneQualifying>
{
    public WCGGGUIAddSceneQualifying()
        : base()
    { }

	protected override void _onEnterScene()
	{
        WCGGGUIQualifyingWndMgr.instance.loadAllObj(setSceneInited);
	}

    protected override void _onQuitScene()
    {
        WCGGGUIQualifyingWndMgr.instance.discardAllObj();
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
            WCGGGUIWndQualifying.instance.hideWnd();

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
            regInitDelegate(WCGGGUIWndQualifying.instance.showWnd);
        }
        else
        {
            WCGGGUIWndQualifying.instance.showWnd();
        }
    }
}
