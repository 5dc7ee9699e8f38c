/*
 * Popup scene for the WCGGGUIWndHorseRaceLamp window. Entry loads its manager's objects and marks
 * init on completion, and quit discards them. showScene enters and defers the show to init, or
 * shows at once when entered. hideScene hides the window and calls back in both branches, even
 * when the scene was never entered.
 */
using UnityEngine;

public class WCGGGUIAddSceneHorseRaceLamp : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneHorseRaceLamp>
{
    #region basic
    protected override void _onEnterScene()
    {
        WCGGGUIHorseRaceLampWndMgr.instance.loadAllObj(setSceneInited);
    }

    protected override void _onQuitScene()
    {
        WCGGGUIHorseRaceLampWndMgr.instance.discardAllObj();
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

        WCGGGUIWndHorseRaceLamp.instance.hideWnd();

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
            regInitDelegate(WCGGGUIWndHorseRaceLamp.instance.showWnd);
        }
        else
        {
            WCGGGUIWndHorseRaceLamp.instance.showWnd();
        }
    }
}
