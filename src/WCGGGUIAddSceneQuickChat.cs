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
        WCGGGUIWndQuickChat.instance.setVoiceBar(_m_bIsEnableVoice, _m_dMicroDelegate, _m_dSpeakerDelegate);
        // Tapping the backdrop closes quick chat.
        WCGSingleton<WCGPUIAddSceneTransparentBk>.instance.setClickOp(quitScene);
    }
    #endregion

    private bool _m_bIsEnableVoice;
    private System.Action<bool> _m_dMicroDelegate;
    private System.Action<bool> _m_dSpeakerDelegate;

    /// <summary>
    /// Enters with the voice bar as refreshVoiceBar sets it; _initDelegate runs once the scene is inited.
    /// </summary>
    public void EnterScene(bool _isEnableVoice, System.Action<bool> _microDelegate, System.Action<bool> _speakerDelegate, System.Action _initDelegate)
    {
        refreshVoiceBar(_isEnableVoice, _microDelegate, _speakerDelegate);
        enterScene();
        regInitDelegate(_initDelegate);
    }

    /// <summary>
    /// Kept for the next show and applied at once when the chat window is up.
    /// </summary>
    public void refreshVoiceBar(bool _isEnableVoice, System.Action<bool> _microDelegate, System.Action<bool> _speakerDelegate)
    {
        _m_bIsEnableVoice = _isEnableVoice;
        _m_dMicroDelegate = _microDelegate;
        _m_dSpeakerDelegate = _speakerDelegate;
        if (isInited)
        {
            WCGGGUIWndQuickChat.instance.setVoiceBar(_m_bIsEnableVoice, _m_dMicroDelegate, _m_dSpeakerDelegate);
        }
    }
}
