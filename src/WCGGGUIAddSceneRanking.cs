/*
 * Ties the WCGGGUIWndRanking window to this scene. Entering loads it and marks the scene inited,
 * inited shows it, and quitting discards it.
 */
using UnityEngine;

public class WCGGGUIAddSceneRanking : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneRanking>
{
    #region scene
    protected override void _onEnterScene()
    {
        WCGGGUIWndRanking.instance.load(setSceneInited);
    }
    protected override void _onQuitScene()
    {
        WCGGGUIWndRanking.instance.discard();
    }
    protected override void _onSceneInited()
    {
        WCGGGUIWndRanking.instance.showWnd();
    }
    #endregion
}
