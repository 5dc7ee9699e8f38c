using UnityEngine;
using GarvaFen;

/// <summary>
/// Match confirmation screen. It has no back action, no tutorial check and no item notices.
/// </summary>
public class WCGGUISceneMatchConfirmed
    : _ATWCGBasicUIScene<WCGGUISceneMatchConfirmed>
{
    // override
    public WCGGUISceneMatchConfirmed()
    {
    }

    protected override void _onEnterScene()
    {
        ALStepCounter _tLoadCounter = new ALStepCounter();
        _tLoadCounter.resetStepInfo();
        _tLoadCounter.chgTotalStepCount(1);
        _tLoadCounter.regAllDoneDelegate(setSceneInited);

        WCGGGUIMatchConfirmedWndMgr.instance.loadAllObj(_tLoadCounter.addDoneStepCount);
    }

    protected override void _onQuitScene()
    {
    }

    protected override void _onSceneInited()
    {
        WCGGGUIWndMatchToBeConfirmed.instance.showWnd();
        WCGGGUIWndCenterTips.instance.showWnd();
    }

    /// <summary>
    /// Public wrapper around enterScene, with no extra setup.
    /// </summary>
    public void EnterScene()
    {
        this.enterScene();
    }

    public override EWCGUISceneType sceneType
    {
        get
        {
            return EWCGUISceneType.MATCH_CONFIRMED;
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
