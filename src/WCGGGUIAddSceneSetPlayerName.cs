/*
 * Ties the WCGGGUIWndSetPlayerName window to this scene. Entering loads it and marks the scene
 * inited when loaded, inited shows it, and quitting discards it.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIAddSceneSetPlayerName : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneSetPlayerName>
{
    #region scene
    protected override void _onEnterScene()
    {
        WCGGGUIWndSetPlayerName.instance.load(setSceneInited);
    }
    protected override void _onQuitScene()
    {
        WCGGGUIWndSetPlayerName.instance.discard();
    }
    protected override void _onSceneInited()
    {
        WCGGGUIWndSetPlayerName.instance.showWnd();
    }
    #endregion
}
