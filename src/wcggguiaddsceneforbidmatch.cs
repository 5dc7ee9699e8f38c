/*
 * Match-ban popup: entry loads the ban window manager's objects, and at init the ban window is set
 * up with the forbid time from the player manager.
 */
using UnityEngine;

public class WCGGGUIAddSceneForbidMatch : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneForbidMatch>
{
    protected override void _onEnterScene()
    {
        WCGGGUIFobidMatchWndMgr.instance.loadAllObj(setSceneInited);
    }

    protected override void _onQuitScene()
    {
        WCGGGUIFobidMatchWndMgr.instance.discardAllObj();
    }

    protected override void _onSceneInited()
    {
        WCGGGUIWndForbidMatch.instance.init(WCGSingleton<WCGPlayerMgr>.instance.forbidTime());
    }
}
