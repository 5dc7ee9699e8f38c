/*
 * Placeholder UI scene. It loads the empty window manager's objects and is marked inited directly
 * from that load callback. It shows and hides nothing itself, and tutorial checks and item notices
 * are off.
 */
using UnityEngine;

public class WCGGUISceneEmpty
    : _ATWCGBasicUIScene<WCGGUISceneEmpty>
{
    protected override void _onEnterScene()
    {
        // WCGGGUIWndMgr manager 只负责加载和释放，必须新加入WCGGGUIEmptyWndMgr

        WCGGGUIEmptyWndMgr.instance.loadAllObj(setSceneInited);
    }

    protected override void _onQuitScene()
    {

    }

    protected override void _onSceneInited()
    {

    }

    public override EWCGUISceneType sceneType
    {
        get
        {
            return EWCGUISceneType.EMPTY;
        }
    }

    public override bool needCheckTutorial
    {
        get 
        {
            return false;
        }
    }
    public override bool canShowGetItemNotice
    {
        get
        {
            return false;
        }
    }

    protected override void _onSceneCheckDone()
    {
    }
}
