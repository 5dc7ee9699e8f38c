/*
 * Ties the WCGGGUIWndEmailBinding window to this scene. Entering loads it with setSceneInited as
 * the done callback, inited shows it, and quitting discards it.
 */
using UnityEngine;

public class WCGGGUIAddSceneEmailBinding : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneEmailBinding>
{
    #region scene
    protected override void _onEnterScene()
    {
        WCGGGUIWndEmailBinding.instance.load(setSceneInited);
    }
    protected override void _onQuitScene()
    {
        WCGGGUIWndEmailBinding.instance.discard();
    }
    protected override void _onSceneInited()
    {
        WCGGGUIWndEmailBinding.instance.showWnd();
    }
    #endregion
}
