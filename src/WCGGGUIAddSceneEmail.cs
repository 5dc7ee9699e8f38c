/*
 * Email popup scene. Entry loads the email window manager's objects and marks the scene inited
 * when they finish, and quit discards them. Showing before entry enters first and defers the
 * window to init.
 */
using UnityEngine;

public class WCGGGUIAddSceneEmail : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneEmail>
{
    #region basic
    protected override void _onEnterScene()
    {
        WCGGGUIEmailWndMgr.instance.loadAllObj(setSceneInited);
    }

    protected override void _onQuitScene()
    {
        WCGGGUIEmailWndMgr.instance.discardAllObj();
    }

    protected override void _onSceneInited()
    {

    }
    #endregion

    public void hideScene(System.Action _delegate)
    {
        // If the scene was never entered there is nothing to hide, but the callback still runs so
        // the caller can continue.
        if (!isEntered)
        {
            if (_delegate != null)
            {
                _delegate();
            }
            return;
        }
        
        WCGGGUIWndEmail.instance.hideWnd();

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
            regInitDelegate(WCGGGUIWndEmail.instance.showWnd);
        }
        else
        {
            WCGGGUIWndEmail.instance.showWnd();
        }
    }
}
