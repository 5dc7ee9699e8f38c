/*
 * Test additional scene for the battle log. The transparent background's init and the log window's
 * load count as two steps. When both are done, the window shows and a background click quits the
 * scene. Quitting leaves the background and discards the window.
 */
using UnityEngine;
using GarvaFen;

public class WCGGUIAddSceneTestBattleLog
    : _AWCGBasicAdditionUIScene
{
    protected override void _onEnterScene()
    {
        ALStepCounter  _tLoadCounter = new ALStepCounter();
        _tLoadCounter.chgTotalStepCount(2);
        _tLoadCounter.regAllDoneDelegate(setSceneInited);

        // 进入其他场景
        WCGSingleton<WCGPUIAddSceneTransparentBk>.instance.enterScene();
        WCGSingleton<WCGPUIAddSceneTransparentBk>.instance.regInitDelegate(_tLoadCounter.addDoneStepCount);

        WCGGGUIWndTestBattleLog.instance.load(_tLoadCounter.addDoneStepCount);
    }

    protected override void _onQuitScene()
    {
        WCGSingleton<WCGPUIAddSceneTransparentBk>.instance.quitScene();

        WCGGGUIWndTestBattleLog.instance.discard();
    }

    protected override void _onSceneInited()
    {
        WCGGGUIWndTestBattleLog.instance.showWnd();
        WCGSingleton<WCGPUIAddSceneTransparentBk>.instance.setClickOp(quitScene);
    }
}
