/*
 * Shows the reconnecting overlay. Entering loads all reconnecting objects through their manager
 * and shows the window in the load callback, without calling setSceneInited from this class.
 * Quitting discards them all.
 */
using UnityEngine;

public class WCGGGUIAddSceneReconnecting : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneReconnecting>
{
    #region scene
    protected override void _onEnterScene()
    {
        WCGGGUIReconnectingWndMgr.instance.loadAllObj(_onLoadingInited);
    }
    protected override void _onQuitScene()
    {
        WCGGGUIReconnectingWndMgr.instance.discardAllObj();
    }
    protected override void _onSceneInited() { }

    protected void _onLoadingInited()
    {
        WCGPGUIWndReconnecting.instance.showWnd();
    }
    #endregion
}
