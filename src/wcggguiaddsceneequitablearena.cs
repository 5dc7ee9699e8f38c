/*
 * Equitable arena popup scene. Entry loads the arena window manager's objects and marks init on
 * completion, and quit discards them. showScene enters and defers the show to init, or shows at
 * once when already entered. hideScene hides the window and runs the callback in both branches,
 * even when the scene was never entered.
 */
using UnityEngine;

public class WCGGGUIAddSceneEquitableArena : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneEquitableArena>
{
    #region basic
    protected override void _onEnterScene()
    {
        WCGGGUIEquitableArenaWndMgr.instance.loadAllObj(setSceneInited);
    }

    protected override void _onQuitScene()
    {
        WCGGGUIEquitableArenaWndMgr.instance.discardAllObj();
    }

    protected override void _onSceneInited()
    {

    }
    #endregion

    public void hideScene(System.Action _delegate)
    {
        if (!isEntered)
        {
            if (_delegate != null)
            {
                _delegate();
            }
            return;
        }

        WCGGGUIWndEquitableArena.instance.hideWnd();

        if (_delegate != null)
        {
            _delegate();
        }
    }

    public void showScene()
    {
        if (!isEntered)
        {
            enterScene();
            regInitDelegate(WCGGGUIWndEquitableArena.instance.showWnd);
        }
        else
        {
            WCGGGUIWndEquitableArena.instance.showWnd();
        }
    }
}
