/*
 * Ties the WCGGGUIWndTestDungeon window to this scene. Entering loads it and marks the scene
 * inited, inited shows it, and quitting discards it.
 */
using UnityEngine;

public class WCGGGUIAddSceneTestDungeon : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneTestDungeon>
{
    #region scene
    protected override void _onEnterScene()
    {
        WCGGGUIWndTestDungeon.instance.load(setSceneInited);
    }
    protected override void _onQuitScene()
    {
        WCGGGUIWndTestDungeon.instance.discard();
    }
    protected override void _onSceneInited()
    {
        WCGGGUIWndTestDungeon.instance.showWnd();
    }
    #endregion
}
