/*
 * Shop UI scene. EnterScene registers the back action and then enters. Entering loads the shop
 * window objects as one counted step that marks the scene inited, and init shows the shop window.
 * The back action starts cleared and is cleared again on quit, when the window objects are
 * discarded.
 */
using UnityEngine;
using GarvaFen;
using LitJson;
using System.Xml.Serialization;
using System;

public class WCGGUISceneShop
    : _ATWCGBasicUIScene<WCGGUISceneShop>
{
    public WCGGUISceneShop()
    {
        unRegBackAction();
    }

    protected override void _onEnterScene()
    {
        ALStepCounter _tLoadCounter = new ALStepCounter();
        _tLoadCounter.resetStepInfo();
        _tLoadCounter.chgTotalStepCount(1);
        _tLoadCounter.regAllDoneDelegate(setSceneInited);

        WCGGGUIShopWndMgr.instance.loadAllObj(_tLoadCounter.addDoneStepCount);
    }

    protected override void _onQuitScene()
    {
        unRegBackAction();
        WCGGGUIShopWndMgr.instance.discardAllObj();
    }

    protected override void _onSceneInited()
    {
        WCGGGUIWndShop.instance.showWnd();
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
            return EWCGUISceneType.SHOP;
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
    /// Tutorial checks and item notices are both on here.
    /// </summary>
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
