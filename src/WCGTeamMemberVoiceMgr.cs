/*
 * Keeps the player in a team voice room that follows the current team id. createVoice registers
 * the speaker, microphone and player-state message handlers and the team's disband and member-list
 * events, then runs _initVoice. _initVoice silences game audio while speaker or mic is on and
 * joins the room named by the team id. quitVoice removes all of that and calls clearAll.
 * _m_bJoinVoice guards the registration, _m_lTeamId holds the joined room (-1 for none), and
 * _m_bIsInitYouMeSDK is set only after a successful join. setMicroOn and setSpeakerOn send the
 * requested settings to the server.
 */
using UnityEngine;
using GarvaFen;

/// <summary>
/// 队伍成员的语音管理
/// </summary>

public class WCGTeamMemberVoiceMgr : WCGSingleton<WCGTeamMemberVoiceMgr> {

	private bool _m_bIsInitYouMeSDK;
	private long _m_lTeamId;
	private bool _m_bJoinVoice;
	public WCGTeamMemberVoiceMgr(){
		_m_lTeamId = -1;
		_m_bJoinVoice = false;
	}

	public bool isEnableVoice(){
		// Voice is off when there is no team (TeamID 0) or the voice manager reports voice as
		// disabled.
		if(WCGSingleton<WCGTeamMemberMgr>.instance.TeamID == 0 || WCGSingleton<WCGYouMeMgr>.instance.isDisableVoice){
			return false;
		}
		return true;
	}

	public void clearAll(){
		WCGSingleton<WCGYouMeMgr>.instance.quitRoom(null);
		// Re-applies the stored usingAudio setting, the same call the handlers make when both
		// speaker and mic are off.
		WCGGameSetting.instance.setUsingAudio(WCGGameSetting.instance.usingAudio);
		_m_lTeamId = -1;
		_m_bJoinVoice = false;
		_m_bIsInitYouMeSDK = false;
	}
	
	public void createVoice() {
		// _m_bJoinVoice keeps a second call from registering the handlers and events twice.
		if(_m_bJoinVoice || !isEnableVoice()){
			return;
		}
		_m_bJoinVoice = true;
		WinMsg.RegisterMsg(WinMsgType.ON_PLAYER_SPEAKER_CHANGE, _onPlayerSpeakerChg);
		WinMsg.RegisterMsg(WinMsgType.ON_PLAYER_MICRO_CHANGE, _onPlayerMicroChg);
		WinMsg.RegisterMsg(WinMsgType.ON_PLAYER_STATE_CHANGE, _onPlayerStateChg);
		WCGSingleton<WCGTeamMemberMgr>.instance.onTeamDisbanded += quitVoice;
		// Member-list changes rerun _initVoice, so the room follows a new team id.
		WCGSingleton<WCGTeamMemberMgr>.instance.onTeamMemberListChg += _initVoice;
		_initVoice();
	}

	public void quitVoice() {
		if(!_m_bJoinVoice){
			return;
		}
		_m_bJoinVoice = false;
		_m_bIsInitYouMeSDK = false;
		WinMsg.UnregisterMsg(WinMsgType.ON_PLAYER_SPEAKER_CHANGE, _onPlayerSpeakerChg);
		WinMsg.UnregisterMsg(WinMsgType.ON_PLAYER_MICRO_CHANGE, _onPlayerMicroChg);
		WinMsg.UnregisterMsg(WinMsgType.ON_PLAYER_STATE_CHANGE, _onPlayerStateChg);
		WCGSingleton<WCGTeamMemberMgr>.instance.onTeamDisbanded -= quitVoice;
		WCGSingleton<WCGTeamMemberMgr>.instance.onTeamMemberListChg -= _initVoice;
		clearAll();
	}

	private void _onJoinVoiceCallBack(bool _isJoinSuc){
		// On a failed join the server is told both mic and speaker are off, and the team id goes
		// back to -1 so the next _joinVoice for the same team tries again.
		if(!_isJoinSuc){
			Debug.LogError("加入房间语音失败 _m_lTeamId="+_m_lTeamId);
			WCGGSClientListener.sendMsgByLog(WCGGSWriter_003_PlayerOp.make_019_ReqSetVoiceSetting(false, false));
			_m_bIsInitYouMeSDK = false;
			_m_lTeamId = -1;
		}else{
			_m_bIsInitYouMeSDK = true;
			// The SDK's mute calls are given the player's stored speaker and mic flags.
			WCGSingleton<WCGYouMeMgr>.instance.setSpeakerMute(WCGSingleton<WCGPlayerMgr>.instance.playerInfo.IsSpeakerOn);
			WCGSingleton<WCGYouMeMgr>.instance.setMicrophoneMute(WCGSingleton<WCGPlayerMgr>.instance.playerInfo.IsMicroOn);
		}
		
	}

	private void _joinVoice(long _teamId){
		// Example: with the current id 42, a call with 42 returns at once; a call with 57 leaves
		// room "42", stores 57 and joins room "57".
		if(_m_lTeamId == _teamId){
			return;
		}
		if(_m_lTeamId != -1 ){
			WCGSingleton<WCGYouMeMgr>.instance.quitRoomForRoomId(_m_lTeamId.ToString(), null);
		}
		_m_lTeamId = _teamId;
		WCGSingleton<WCGYouMeMgr>.instance.joinRoom(_m_lTeamId.ToString(), _onJoinVoiceCallBack, true);
	}
	


	
	private void _initVoice(){
		if(WCGSingleton<WCGPlayerMgr>.instance.playerInfo.IsSpeakerOn || WCGSingleton<WCGPlayerMgr>.instance.playerInfo.IsMicroOn){
			// While speaker or mic is on, all game audio is set to zero through AudioListener, and
			// the tip only appears if the game audio setting was on.
			AudioListener.volume = 0f; 
			if(WCGGameSetting.instance.usingAudio){
				WCGGGUIWndCenterTips.instance.showTextInfo(WCGLanguageSqlite.instance.GetLanguage("#*openvoiceclosegamemusic"));
			}
		}else{
			WCGGameSetting.instance.setUsingAudio(WCGGameSetting.instance.usingAudio);
		}	
		_joinVoice(WCGSingleton<WCGTeamMemberMgr>.instance.TeamID);
	}
	

	private void _onPlayerSpeakerChg(params object[] _objs){
		WCGSingleton<WCGYouMeMgr>.instance.setSpeakerMute(WCGSingleton<WCGPlayerMgr>.instance.playerInfo.IsSpeakerOn);
		if(WCGSingleton<WCGPlayerMgr>.instance.playerInfo.IsSpeakerOn || WCGSingleton<WCGPlayerMgr>.instance.playerInfo.IsMicroOn){
			AudioListener.volume = 0f;
			if(WCGGameSetting.instance.usingAudio){
				WCGGGUIWndCenterTips.instance.showTextInfo(WCGLanguageSqlite.instance.GetLanguage("#*openvoiceclosegamemusic"));
			}
		}else{
			WCGGameSetting.instance.setUsingAudio(WCGGameSetting.instance.usingAudio);
		}
	}

	private void _onPlayerMicroChg(params object[] _objs){
		WCGSingleton<WCGYouMeMgr>.instance.setMicrophoneMute(WCGSingleton<WCGPlayerMgr>.instance.playerInfo.IsMicroOn);
		if(WCGSingleton<WCGPlayerMgr>.instance.playerInfo.IsSpeakerOn || WCGSingleton<WCGPlayerMgr>.instance.playerInfo.IsMicroOn){
			AudioListener.volume = 0f;
			if(WCGGameSetting.instance.usingAudio){
				WCGGGUIWndCenterTips.instance.showTextInfo(WCGLanguageSqlite.instance.GetLanguage("#*openvoiceclosegamemusic"));
			}
		}else{
			WCGGameSetting.instance.setUsingAudio(WCGGameSetting.instance.usingAudio);
		}
	}

	private void _onPlayerStateChg(params object[] _objs){
		// Any player state other than CONFIRMING leaves the voice room.
		if(WCGSingleton<WCGPlayerMgr>.instance.playerInfo.playerStateMachine.curState.state != EWCGUserClientState.CONFIRMING){
			quitVoice();
		}
	}

	public void setMicroOn(bool isOn)
	{
		// Before a successful join, the call shows the permission tip and retries the join instead
		// of sending anything; the requested state is dropped.
		if(!_m_bIsInitYouMeSDK){
			WCGSingleton<WCGYouMeSDKMgr>.instance.setShowPermessionTip();
			_initVoice();
			return;
		}
		
		// The mic cannot be turned on while the speaker is off; otherwise the server request pairs
		// the requested mic state with the current speaker state.
		if(isOn && !WCGSingleton<WCGPlayerMgr>.instance.playerInfo.IsSpeakerOn){
			WCGGGUIWndCenterTips.instance.showTextInfo(WCGLanguageSqlite.instance.GetLanguage("#*donotopenmicbspeakerisoff"));
			return;
		}
		
		WCGGSClientListener.sendMsgByLog(WCGGSWriter_003_PlayerOp.make_019_ReqSetVoiceSetting(isOn, WCGSingleton<WCGPlayerMgr>.instance.playerInfo.IsSpeakerOn));
		
	}

	public void setSpeakerOn(bool isOn)
	{
		if(!_m_bIsInitYouMeSDK){
			WCGSingleton<WCGYouMeSDKMgr>.instance.setShowPermessionTip();
			_initVoice();
			return;
		}
		
		// The speaker cannot be turned off while the mic is on; otherwise the request pairs the
		// current mic state with the requested speaker state.
		if(!isOn && WCGSingleton<WCGPlayerMgr>.instance.playerInfo.IsMicroOn){
			WCGGGUIWndCenterTips.instance.showTextInfo(WCGLanguageSqlite.instance.GetLanguage("#*donotcloseSpeakerbmicison"));
			return;
		}
		
		WCGGSClientListener.sendMsgByLog(WCGGSWriter_003_PlayerOp.make_019_ReqSetVoiceSetting(WCGSingleton<WCGPlayerMgr>.instance.playerInfo.IsMicroOn, isOn));
		
	}


}
