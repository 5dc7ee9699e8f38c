/*
 * Ties the WCGGGUIWndFriendPK window to this scene. Entering loads it and marks the scene inited
 * when loaded, inited shows it, and quitting discards it.
 */
using UnityEngine;

public class WCGGGUIAddSceneFriendPk : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneFriendPk>
{
    #region scene
    protected override void _onEnterScene()
    {
        WCGGGUIWndFriendPK.instance.load(setSceneInited);
    }
    protected override void _onQuitScene()
    {
        WCGGGUIWndFriendPK.instance.discard();
    }
    protected override void _onSceneInited()
    {
        WCGGGUIWndFriendPK.instance.showWnd();
    }
    #endregion
}
