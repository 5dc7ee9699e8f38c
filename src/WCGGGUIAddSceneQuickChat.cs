/*
 * Shows the quick-chat window over a transparent background that quits this scene when clicked.
 * Entering starts a two-step counter fed by the background's init and the window's load-done
 * callback. Only after both is setSceneInited called and the window shown. Quitting discards the
 * window before quitting the background.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIAddSceneQuickChat : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneQuickChat>
{
    #region scene
    protected override void _onEnterScene()
    {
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
        WCGSingleton<WCGPUIAddSceneTransparentBk>.instance.setClickOp(quitScene);
    }
    #endregion

    /// <summary>
    /// The voice bar settings and the optional caller callback are applied inside the enter
    /// delegate. The caller's callback therefore runs only after the bar has been refreshed with
    /// the given voice state and handlers.
    /// </summary>
    public void EnterScene(bool _isEnableVoice, System.Action<bool> _microDelegate, System.Action<bool> _speakerDelegate, System.Action _onEnterDelegate)
    {
        enterScene();
        regEnterDelegate(() =>
        {
            refreshVoiceBar(_isEnableVoice, _microDelegate, _speakerDelegate);
            if (_onEnterDelegate != null)
            {
                _onEnterDelegate();
            }
        });
    }

    /// <summary>
    /// Forwards straight to the window, so it can also be called while the scene is open to replace
    /// the voice state or handlers.
    /// </summary>
    public void refreshVoiceBar(bool _isEnableVoice, System.Action<bool> _microDelegate, System.Action<bool> _speakerDelegate)
    {
        WCGGGUIWndQuickChat.instance.refreshVoiceBar(_isEnableVoice, _microDelegate, _speakerDelegate);
    }
}
