/*
 * Live UI scene. Entering loads the live window objects as one counted step that marks the scene
 * inited, and init shows the live window. Quitting clears the back action and discards the
 * objects. This class registers no back action of its own, so any back action comes from
 * elsewhere.
 */
using UnityEngine;
using GarvaFen;

public class WCGGUISceneLive
    : _ATWCGBasicUIScene<WCGGUISceneLive>
{
    // override
    protected override void _onEnterScene()
    {
        ALStepCounter _tLoadCounter = new ALStepCounter();
        _tLoadCounter.resetStepInfo();
        _tLoadCounter.chgTotalStepCount(1);
        _tLoadCounter.regAllDoneDelegate(setSceneInited);

        WCGGGUILiveWndMgr.instance.loadAllObj(_tLoadCounter.addDoneStepCount);
    }

    protected override void _onQuitScene()
    {
        unRegBackAction();
        WCGGGUILiveWndMgr.instance.discardAllObj();
    }

    protected override void _onSceneInited()
    {
        WCGGGUIWndLive.instance.showWnd();
    }

    public override EWCGUISceneType sceneType
    {
        get
        {
            return EWCGUISceneType.LIVE;
        }
    }

    public override bool needCheckTutorial
    {
        get 
        {
            return true;
        }
    }
    public override bool canShowGetItemNotice
    {
        get
        {
            return true;
        }
    }

    protected override void _onSceneCheckDone()
    {
    }
}
