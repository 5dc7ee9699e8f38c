/*
 * Ties the WCGGGUIWndDataAnalysis window to this addition scene. Entering loads the window and
 * registers setSceneInited as its load-done callback. Once inited, the window is shown, and
 * quitting discards it.
 */
using UnityEngine;

public class WCGGGUIAddSceneDataAnalysis : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneDataAnalysis>
{
    #region scene
    protected override void _onEnterScene()
    {
        WCGGGUIWndDataAnalysis.instance.load();
        WCGGGUIWndDataAnalysis.instance.regLoadDoneDelegate(setSceneInited);
    }
    protected override void _onQuitScene()
    {
        WCGGGUIWndDataAnalysis.instance.discard();
    }
    protected override void _onSceneInited()
    {
        WCGGGUIWndDataAnalysis.instance.showWnd();
    }
    #endregion
}
