/*
 * Shows the options window over a transparent background that quits this scene when clicked.
 * Entering starts a two-step counter fed by the background's init and the window's load-done
 * callback before setSceneInited shows the window. Quitting discards the window, then quits the
 * background.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIAddSceneSetOption : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneSetOption>
{
    #region scene
    protected override void _onEnterScene()
    {
        ALStepCounter tCounter = new ALStepCounter();
        tCounter.chgTotalStepCount(2);
        tCounter.regAllDoneDelegate(setSceneInited);
        WCGSingleton<WCGPUIAddSceneTransparentBk>.instance.enterScene();
        WCGSingleton<WCGPUIAddSceneTransparentBk>.instance.regInitDelegate(tCounter.addDoneStepCount);
        WCGGGUIWndSetOption.instance.load();
        WCGGGUIWndSetOption.instance.regLoadDoneDelegate(tCounter.addDoneStepCount);
    }
    protected override void _onQuitScene()
    {
        WCGGGUIWndSetOption.instance.discard();
        WCGSingleton<WCGPUIAddSceneTransparentBk>.instance.quitScene();
    }
    protected override void _onSceneInited()
    {
        WCGGGUIWndSetOption.instance.showWnd();
        WCGSingleton<WCGPUIAddSceneTransparentBk>.instance.setClickOp(quitScene);
    }
    #endregion
}
