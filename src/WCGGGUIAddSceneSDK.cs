/*
 * Hosts either the SDK bind window or the user-center window over a transparent background whose
 * click action is set to null once inited. Entering waits on a two-step counter, fed by the
 * background's init and the bind window's load. Quitting discards the background and both windows.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIAddSceneSDK : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneSDK>
{
    #region scene
    protected override void _onEnterScene()
    {
        ALStepCounter tCounter = new ALStepCounter();
        tCounter.chgTotalStepCount(2);
        tCounter.regAllDoneDelegate(setSceneInited);
        WCGSingleton<WCGPUIAddSceneTransparentBk>.instance.enterScene();
        WCGSingleton<WCGPUIAddSceneTransparentBk>.instance.regInitDelegate(tCounter.addDoneStepCount);
        WCGGGUIWndSDKBind.instance.load(tCounter.addDoneStepCount);
    }
    protected override void _onQuitScene()
    {
        WCGSingleton<WCGPUIAddSceneTransparentBk>.instance.quitScene();
        WCGGGUIWndSDKBind.instance.discard();
        WCGGGUIWndSDKUserCenter.instance.discard();
    }
    protected override void _onSceneInited()
    {
        WCGSingleton<WCGPUIAddSceneTransparentBk>.instance.setClickOp(null);
    }
    #endregion

    public void EnterSceneForSDKBind()
    {
        // Returns while already entered, so a second request cannot switch to the other window or
        // queue another delegate.
        if(isEntered)
            return;
        enterScene();
        regEnterDelegate(() =>
        {
            WCGGGUIWndSDKBind.instance.showWnd();
        });
    }

    /// <summary>
    /// The bind window is still loaded on entry along this path. The user-center window is loaded
    /// only inside the enter delegate and is shown when its own load finishes.
    /// </summary>
    public void EnterSceneForSDKUserCenter()
    {
        if(isEntered)
            return;
        enterScene();
        regEnterDelegate(() =>
        {
            WCGGGUIWndSDKUserCenter.instance.load(WCGGGUIWndSDKUserCenter.instance.showWnd);
        });
    }
}
