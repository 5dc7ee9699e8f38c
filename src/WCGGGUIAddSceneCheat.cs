/*
 * Scene wrapper for the cheat window: entering loads WCGGGUIWndCheat, initialization shows it and
 * quitting discards it.
 */
using UnityEngine;

/// --------------------------------------------
/// WCGGGUIAddSceneCheat
/// --------------------------------------------
public class WCGGGUIAddSceneCheat : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCheat>
{
    /*
     * 接口继承
     */
    protected override void _onEnterScene()
    {
        WCGGGUIWndCheat.instance.load(setSceneInited);
    }

    protected override void _onQuitScene()
    {
        WCGGGUIWndCheat.instance.discard();
    }

    protected override void _onSceneInited()
    {
        WCGGGUIWndCheat.instance.showWnd();
    }
}
