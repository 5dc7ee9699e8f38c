using UnityEngine;
using GarvaFen;

public class WCGGGUIAddSceneQuickChat : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneQuickChat>
{
    #region scene
    protected override void _onEnterScene()
    {
        // Two steps: backdrop init and chat window load. The load-done hook is registered after
        // load() starts.
        ALStepCounter tCounter = new ALStepCounter();
        tCounter.chgTotalStepCount(2);
        tCounter.regAllDoneDelegate(setSceneInited);
        WCGSingleton<WCGPUIAddSceneTransparentBk>.instance.enterScene();
        WCGSingleton<WCGPUIAddSceneTransparentBk>.instance.regInitDelegate(tCounter.addDoneStepCount);
        WCGGGUIWndQuickChat.instance.load();
        WCGGGUIWndQuickChat.instance.regLoadDoneDelegate(tCounter.addDoneStepCount);
    }
    protected override void _onQuitScene()
    {
        WCGGGUIWndQuickChat.instance.discard();
        WCGSingleton<WCGPUIAddSceneTransparentBk>.instance.quitScene();
    }
    protected override void _onSceneInited()
    {
        WCGGGUIWndQuickChat.instance.showWnd();
        // Tapping the backdrop closes quick chat.
        WCGSingleton<WCGPUIAddSceneTransparentBk>.instance.setClickOp(quitScene);
    }
    #endregion
}
