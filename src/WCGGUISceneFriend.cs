/*
 * Friend UI scene. EnterScene registers the back action and enters. Entering loads the friend
 * window objects with setSceneInited as the load callback, after which the center tips and friend
 * window are shown. The back action starts cleared and is cleared again on quit, along with
 * discarding the window objects.
 */
using UnityEngine;
using GarvaFen;
using LitJson;
using System.Xml.Serialization;
using System;

public class WCGGUISceneFriend
    : _ATWCGBasicUIScene<WCGGUISceneFriend>
{
    public WCGGUISceneFriend()
    {
        unRegBackAction();
    }

    protected override void _onEnterScene()
    {
        WCGGGUIFriendWndMgr.instance.loadAllObj(setSceneInited);
    }

    protected override void _onQuitScene()
    {
        unRegBackAction();
        WCGGGUIFriendWndMgr.instance.discardAllObj();
    }

    protected override void _onSceneInited()
    {
        WCGGGUIWndCenterTips.instance.showWnd();
        WCGGGUIWndFriend.instance.showWnd();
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
            return EWCGUISceneType.FRIEND;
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
