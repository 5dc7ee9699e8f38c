/*
 * Test additional scene for battle arms. It enters the transparent background scene and loads the
 * test window side by side, and it marks itself inited only after both report done. Once inited,
 * it shows the window and makes a click on the background quit this scene. Quitting leaves the
 * background scene and discards the window.
 */
using UnityEngine;
using GarvaFen;
using System;

public class WCGGUIAddSceneTestBattleArms
    : _AWCGBasicAdditionUIScene
{
    public static WCGGUIAddSceneTestBattleArms _g_instance = new WCGGUIAddSceneTestBattleArms();
    public static WCGGUIAddSceneTestBattleArms instance
    {
        get
        {
            if (_g_instance == null)
                _g_instance = new WCGGUIAddSceneTestBattleArms();
            return _g_instance;
        }
    }

    protected override void _onEnterScene()
    {
        ALStepCounter  _tLoadCounter = new ALStepCounter();
        // Two steps that can finish in either order: the background scene's init and the test
        // window's load.
        _tLoadCounter.chgTotalStepCount(2);
        _tLoadCounter.regAllDoneDelegate(setSceneInited);

        // 进入其他场景
        WCGSingleton<WCGPUIAddSceneTransparentBk>.instance.enterScene();
        WCGSingleton<WCGPUIAddSceneTransparentBk>.instance.regInitDelegate(_tLoadCounter.addDoneStepCount);

        WCGGGUIWndTestBattleArms.instance.load(_tLoadCounter.addDoneStepCount);
    }

    protected override void _onQuitScene()
    {
        WCGSingleton<WCGPUIAddSceneTransparentBk>.instance.quitScene();

        WCGGGUIWndTestBattleArms.instance.discard();
    }

    protected override void _onSceneInited()
    {
        WCGGGUIWndTestBattleArms.instance.showWnd();
        WCGSingleton<WCGPUIAddSceneTransparentBk>.instance.setClickOp(quitScene);
    }

    public void SetClickActorItem(Action<WCGActorRefObj, WCGActorLevel> _clickActorItem)
    {
        // The callback is stored on the window singleton rather than on this scene.
        WCGGGUIWndTestBattleArms.instance.ClickActorItem = _clickActorItem;
    }

}
