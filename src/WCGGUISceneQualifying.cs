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
        regBackAction(
            () => 
            {
                _ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterScene();
                // The enter delegate resets the main menu to its default view after it loads, which
                // hides the ranked view shown over it (the main window's ranked main button), and
                // the view's queue node goes with it (none is left when the main window opened it).
                _ATWCGBasicUIScene<WCGGUISceneMain>.instance.regEnterDelegate(() => _ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterView(EWCGUIViewType.DEFAULT));
                WCGSingleton<WCGGUIQueueMgr>.instance.forceCloseLastNodeByType(typeof(WCGGUIWndQueueMainReuseNode));
            }
            );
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
