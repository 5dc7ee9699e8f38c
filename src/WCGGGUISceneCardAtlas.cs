/*
 * Card atlas UI scene. Entering loads every window object of the card atlas window manager,
 * counted as one step whose completion marks the scene inited. Init then shows the atlas and
 * upgrade-queue windows, hides the speed-up window and fills the upgrade-complete window with the
 * cards whose upgrade has completed. Quitting clears the back action and discards the loaded
 * objects.
 */
using UnityEngine;
using GarvaFen;
using LitJson;
using System.Xml.Serialization;

public class WCGGGUISceneCardAtlas
    : _ATWCGBasicUIScene<WCGGGUISceneCardAtlas>
{
    protected override void _onEnterScene()
    {
        ALStepCounter _tLoadCounter = new ALStepCounter();
        _tLoadCounter.resetStepInfo();
        _tLoadCounter.chgTotalStepCount(1);
        _tLoadCounter.regAllDoneDelegate(setSceneInited);

        WCGGGUICardAtlasWndMgr.instance.loadAllObj(_tLoadCounter.addDoneStepCount);
    }

    protected override void _onQuitScene()
    {
        unRegBackAction();
        WCGGGUICardAtlasWndMgr.instance.discardAllObj();
    }

    protected override void _onSceneInited()
    {
        WCGGGUIWndCardAtlas.instance.showWnd();
        WCGGGUIWndCardUpQueue.instance.showWnd();
        WCGGGUIWndCanUpCardSpeedUp.instance.hideWnd();
        WCGGGUIWndCardCardUpComplete.instance.init(WCGSingleton<WCGCardInfoMgr>.instance.getAllCardUpCompleteCard());
    }

    public override EWCGUISceneType sceneType
    {
        get
        {
            return EWCGUISceneType.CARD_ATLAS;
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
