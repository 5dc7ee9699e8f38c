/*
 * Voice control panel with speaker and microphone on/off buttons. Each pair shows the button that
 * matches the player's current state. Clicking the visible button reports the opposite state
 * through onClickSpeakerBtn or onClickMicroBtn, leaving the actual switching to the listener.
 * While shown, the panel listens for speaker and microphone change messages and redraws the
 * matching pair; hiding unregisters those listeners. refresh redraws both pairs on demand, and
 * setIsEnableVoice toggles the object that init disables.
 */
using GarvaFen;
using UnityEngine;

public class WCGGGUIWndCommonVoice : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoCommonVoice>
{
    private System.Action<bool> _m_dClickMicroBtn;
    private System.Action<bool> _m_dClickSpeakerBtn;
    
    public WCGGGUIWndCommonVoice(WCGGGUIMonoCommonVoice _wnd) : base(_wnd)
    {
        _m_dClickMicroBtn = null;
        _m_dClickSpeakerBtn = null;
    }
    
    #region Property
    public System.Action<bool> onClickMicroBtn
    {
        get{
            return _m_dClickMicroBtn;
        }
        set{
            _m_dClickMicroBtn = value;
        }
    }
    
    public System.Action<bool> onClickSpeakerBtn
    {
        get{
            return _m_dClickSpeakerBtn;
        }
        set{
            _m_dClickSpeakerBtn = value;
        }
    }
    #endregion
    
    #region Overrides


    protected override void _onDiscard()
    {
        _m_dClickMicroBtn = null;
        _m_dClickSpeakerBtn = null;
    }

    protected override void _onHideWnd()
    {
        WinMsg.UnregisterMsg(WinMsgType.ON_PLAYER_SPEAKER_CHANGE, _onPlayerSpeakerChg);
        WinMsg.UnregisterMsg(WinMsgType.ON_PLAYER_MICRO_CHANGE, _onPlayerMicroChg);
    }

    protected override void _onReset()
    {
    }


    protected override void _onShowWnd()
    {
        // Handlers are registered on show and unregistered on hide, so they are live only while
        // the panel is visible. Changes made while it is hidden are not drawn until refresh runs.
        WinMsg.RegisterMsg(WinMsgType.ON_PLAYER_SPEAKER_CHANGE, _onPlayerSpeakerChg);
        WinMsg.RegisterMsg(WinMsgType.ON_PLAYER_MICRO_CHANGE, _onPlayerMicroChg);
    }

    protected override void _onWndInitDone()
    {
        if(null == wnd)
        {
            return;
        }
        // The voice-enable object starts disabled; in this class only setIsEnableVoice turns it
        // back on.
        ALUGUICommon.setGameObjEnable(wnd.GoEnableVoice, false);
        ALUGUICommon.combineBtnClick(wnd.btnSpeakerOn, _onClickSpeakerOnBtn);
        ALUGUICommon.combineBtnClick(wnd.btnSpeakerOff, _onClickSpeakerOffBtn);
        ALUGUICommon.combineBtnClick(wnd.btnMicroOff, _onClickMicroOffBtn);
        ALUGUICommon.combineBtnClick(wnd.btnMicroOn, _onClickMicroOnBtn);
    }
    #endregion

    /// <summary>
    /// The speaker-on button is visible while the speaker is on, so clicking it asks for false,
    /// switching the speaker off.
    /// </summary>
    private void _onClickSpeakerOnBtn(GameObject _go)
    {
        Debug.Log("robin-----voice-点击关闭扬声器按钮");
        if (null != _m_dClickSpeakerBtn)
        {
            _m_dClickSpeakerBtn.Invoke(false);
        }
    }

    /// <summary>
    /// Asks for true because this button shows while the speaker is off.
    /// </summary>
    private void _onClickSpeakerOffBtn(GameObject _go)
    {
        Debug.Log("robin-----voice-点击开启扬声器按钮");
        if (null != _m_dClickSpeakerBtn)
        {
            _m_dClickSpeakerBtn.Invoke(true);
        }
    }

    private void _onClickMicroOnBtn(GameObject _go)
    {
        Debug.Log("robin-----voice-点击关闭麦克风按钮");
        if (null != _m_dClickMicroBtn)
        {
            _m_dClickMicroBtn.Invoke(false);
        }
    }

    /// <summary>
    /// Visible while the microphone is off, so the click requests true.
    /// </summary>
    private void _onClickMicroOffBtn(GameObject _go)
    {
        if (null != _m_dClickMicroBtn)
        {
            _m_dClickMicroBtn.Invoke(true);
        }
    }

    /// <summary>
    /// The message arguments are ignored; the state is read from the player info instead.
    /// </summary>
    private void _onPlayerSpeakerChg(object[] _objs)
    {
        if (null == wnd)
        {
            return;
        }
        ALUGUICommon.setGameObjEnable(wnd.btnSpeakerOn,
            WCGSingleton<WCGPlayerMgr>.instance.playerInfo.IsSpeakerOn);

        ALUGUICommon.setGameObjEnable(wnd.btnSpeakerOff,
            !WCGSingleton<WCGPlayerMgr>.instance.playerInfo.IsSpeakerOn);
    }

    private void _onPlayerMicroChg(object[] _objs)
    {
        if (null == wnd)
        {
            return;
        }

        ALUGUICommon.setGameObjEnable(wnd.btnMicroOn,
            WCGSingleton<WCGPlayerMgr>.instance.playerInfo.IsMicroOn);

        ALUGUICommon.setGameObjEnable(wnd.btnMicroOff,
            !WCGSingleton<WCGPlayerMgr>.instance.playerInfo.IsMicroOn);
    }

    public void setIsEnableVoice(bool _isEnable)
    {
        if(null == wnd)
        {
            return;
        }
        
        ALUGUICommon.setGameObjEnable(wnd.GoEnableVoice, _isEnable);
    }

    /// <summary>
    /// Performs the same redraw as both message handlers combined, for example after the panel was
    /// hidden while a setting changed.
    /// </summary>
    public void refresh()
    {

        ALUGUICommon.setGameObjEnable(wnd.btnSpeakerOn,
            WCGSingleton<WCGPlayerMgr>.instance.playerInfo.IsSpeakerOn);

        ALUGUICommon.setGameObjEnable(wnd.btnSpeakerOff,
            !WCGSingleton<WCGPlayerMgr>.instance.playerInfo.IsSpeakerOn);


        ALUGUICommon.setGameObjEnable(wnd.btnMicroOn,
            WCGSingleton<WCGPlayerMgr>.instance.playerInfo.IsMicroOn);

        ALUGUICommon.setGameObjEnable(wnd.btnMicroOff,
            !WCGSingleton<WCGPlayerMgr>.instance.playerInfo.IsMicroOn);
    }
}
