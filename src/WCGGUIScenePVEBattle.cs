/*
 * PVE battle UI scene. EnterScene registers the back action and then enters. Entering loads the
 * PVE window objects as one counted step that marks the scene inited, and init shows the PVE fight
 * window. The back action starts cleared and is cleared again on quit, when the window objects are
 * discarded.
 */
using UnityEngine;
using GarvaFen;
using System;

public class WCGGUIScenePVEBattle
    : _ATWCGBasicUIScene<WCGGUIScenePVEBattle>
{
    // override
    public WCGGUIScenePVEBattle()
    {
        unRegBackAction();
    }

    protected override void _onEnterScene()
    {
        ALStepCounter _tLoadCounter = new ALStepCounter();
        _tLoadCounter.resetStepInfo();
        _tLoadCounter.chgTotalStepCount(1);
        _tLoadCounter.regAllDoneDelegate(setSceneInited);

        WCGGGUIPVEWndMgr.instance.loadAllObj(_tLoadCounter.addDoneStepCount);
    }

    protected override void _onQuitScene()
    {
        unRegBackAction();
        WCGGGUIPVEWndMgr.instance.discardAllObj();
    }

    protected override void _onSceneInited()
    {
        WCGGGUIWndPVEFight.instance.showWnd();
    }

    public void EnterScene(Action _onBackAction)
    {
        regBackAction(_onBackAction);
        enterScene();
    }

    public override EWCGUISceneType sceneType
    {
        get
        {
            return EWCGUISceneType.PVE_BATTLE;
        }
    }

    public override bool needCheckTutorial
    {
        get 
        {
            return true;
        }
    }
    /// <summary>
    /// Tutorial checks are on here, but item notices stay off.
    /// </summary>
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
