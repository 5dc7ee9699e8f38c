/*
 * Custom battle UI scene with two views, select and ready. Entering loads the custom battle window
 * objects as one counted step, and init shows the center tips. EnterScene records the view type
 * and back action before entering, and a registered enter delegate then shows the matching window.
 * enterView switches views later.
 */
using UnityEngine;
using GarvaFen;
using System;

public class WCGGUISceneCustomBattle
    : _ATWCGBasicUIScene<WCGGUISceneCustomBattle>
{
    /// <summary>
    /// Holds the enum's default value until EnterScene or enterView sets it.
    /// </summary>
    private EWCGCustomBattleViewType _m_eViewType;
    public WCGGUISceneCustomBattle()
    {
        // There is no back action until EnterScene registers one; quitting clears it again.
        unRegBackAction();
    }

    protected override void _onEnterScene()
    {
        ALStepCounter _tLoadCounter = new ALStepCounter();
        _tLoadCounter.resetStepInfo();
        _tLoadCounter.chgTotalStepCount(1);
        _tLoadCounter.regAllDoneDelegate(setSceneInited);

        WCGGGUICustomBattleWndMgr.instance.loadAllObj(_tLoadCounter.addDoneStepCount);
    }

    protected override void _onQuitScene()
    {
        unRegBackAction();
        WCGGGUICustomBattleWndMgr.instance.discardAllObj();
    }

    protected override void _onSceneInited()
    {
        WCGGGUIWndCenterTips.instance.showWnd();
    }

    protected void _refreshView()
    {
        // Only the select and ready types toggle windows; any other type leaves both windows as
        // they are.
        switch (_m_eViewType)
        {
            case EWCGCustomBattleViewType.CustomBattleViewType_Select:
                WCGGGUIWndCustomBattleSelect.instance.showWnd();
                WCGGGUIWndCustomBattleReady.instance.hideWnd();
                break;
            case EWCGCustomBattleViewType.CustomBattleViewType_Ready:
                WCGGGUIWndCustomBattleSelect.instance.hideWnd();
                WCGGGUIWndCustomBattleReady.instance.showWnd();
                break;
        }
    }

    public void enterView(EWCGCustomBattleViewType _viewType)
    {
        // Calling with the current type does nothing, so the windows are not toggled again.
        if (_m_eViewType == _viewType)
            return;
        _m_eViewType = _viewType;
        _refreshView();
    }

    public void EnterScene(EWCGCustomBattleViewType _viewType, Action _onBackAction)
    {
        regBackAction(_onBackAction);
        // Set directly, bypassing enterView's equality check, so the view is refreshed on enter
        // even when the type is unchanged.
        _m_eViewType = _viewType;
        enterScene();
        regEnterDelegate(_refreshView);
    }

    public override EWCGUISceneType sceneType
    {
        get
        {
            return EWCGUISceneType.CUSTOM_BATTLE;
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
            return false;
        }
    }

    protected override void _onSceneCheckDone()
    {
    }
}
