using UnityEngine;
using GarvaFen;

/// <summary>
/// Ranked screen. Its back action is fixed once in the constructor and is never cleared on quit.
/// </summary>
public class WCGGUISceneQualifying
    : _ATWCGBasicUIScene<WCGGUISceneQualifying>
{
    // override
    public WCGGUISceneQualifying()
    {
        // The default back to the main scene's default view, which hides the ranked view shown
        // over it (the main window's ranked main button) and closes its queue node.
        regBackAction(_backToMainDefaultView);
    }

    protected override void _onEnterScene()
    {
        ALStepCounter _tLoadCounter = new ALStepCounter();
        _tLoadCounter.resetStepInfo();
        _tLoadCounter.chgTotalStepCount(1);
        _tLoadCounter.regAllDoneDelegate(setSceneInited);

        WCGGGUIQualifyingWndMgr.instance.loadAllObj(_tLoadCounter.addDoneStepCount);
    }

    protected override void _onQuitScene()
    {
        WCGGGUIQualifyingWndMgr.instance.discardAllObj();
    }

    protected override void _onSceneInited()
    {
        WCGGGUIWndQualifying.instance.showWnd();
        WCGGGUIWndCenterTips.instance.showWnd();
    }

    public override EWCGUISceneType sceneType
    {
        get
        {
            return EWCGUISceneType.QUALIFYING;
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
