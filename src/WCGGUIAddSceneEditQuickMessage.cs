/*
 * Loads every edit-quick-message window object on entering, marks the scene inited when loading
 * finishes, shows the edit window from the init hook, and discards the objects on quitting.
 */
using UnityEngine;

public class WCGGUIAddSceneEditQuickMessage : _ATWCGBasicAdditionUIScene<WCGGUIAddSceneEditQuickMessage>
{
    public WCGGUIAddSceneEditQuickMessage()
        : base()
    {
    }

    protected override void _onEnterScene()
    {
        WCGGGUIEditQuickMessageWndMgr.instance.loadAllObj(setSceneInited);
    }

    protected override void _onQuitScene()
    {
        WCGGGUIEditQuickMessageWndMgr.instance.discardAllObj();
    }

    protected override void _onSceneInited()
    {
        WCGGGUIWndEditQuickMessage.instance.showWnd();
    }
}
