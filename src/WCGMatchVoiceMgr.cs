/*
 * Joins and leaves the team voice room for a match and keeps game audio and the player's speaker
 * and microphone settings in step with it. createVoice registers three message handlers and starts
 * _initVoice, which silences game audio when either voice channel is on and joins the room named
 * by the match group id; _onJoinVoiceCallBack then marks the SDK as ready. quitVoice removes the
 * registrations and calls clearAll to leave the room and reapply audio. Until a join has
 * succeeded, setMicroOn and setSpeakerOn only retry initialization.
 */
using Common;
using UnityEngine;

public class WCGMatchVoiceMgr : WCGSingleton<WCGMatchVoiceMgr> {
  /// <summary>
  /// True only after a successful join callback; the set methods send requests only while it holds.
  /// </summary>
  private bool _m_bIsInitYouMeSDK;
  private string _m_lTeamId;
  private bool _m_bJoinVoice;

  public WCGMatchVoiceMgr() {
    _m_lTeamId = string.Empty;
    _m_bJoinVoice = false;
    _m_bIsInitYouMeSDK = false;
  }

  public bool isEnableVoice() {
    // Voice needs the player's own camp to hold at least two players and must not be disabled in
    // the voice manager.
    if (WCGSingleton<WCGMatchMgr>.instance.selfCamp == null || WCGSingleton<WCGMatchMgr>.instance.selfCamp.playerList == null || WCGSingleton<WCGMatchMgr>.instance.selfCamp.playerList.Count < 2 || WCGSingleton<WCGYouMeMgr>.instance.isDisableVoice) {
      return false;
    }

    return true;
  }

  public void clearAll() {
    WCGSingleton<WCGYouMeMgr>.instance.quitRoom(null);
    WCGGameSetting.instance.setUsingAudio(WCGGameSetting.instance.usingAudio);
    _m_lTeamId = string.Empty;
    _m_bJoinVoice = false;
    _m_bIsInitYouMeSDK = false;
  }

  public void createVoice() {
    // _m_bJoinVoice keeps the handlers from being registered twice.
    if (_m_bJoinVoice || !isEnableVoice()) {
      return;
    }
    _m_bJoinVoice = true;
    WinMsg.RegisterMsg(WinMsgType.ON_PLAYER_SPEAKER_CHANGE, _onPlayerSpeakerChg);
    WinMsg.RegisterMsg(WinMsgType.ON_PLAYER_MICRO_CHANGE, _onPlayerMicroChg);
    WinMsg.RegisterMsg(WinMsgType.ON_PLAYER_STATE_CHANGE, _onPlayerStateChg);
    _initVoice();
  }

  public void quitVoice() {
    if (!_m_bJoinVoice) {
      return;
    }
    _m_bJoinVoice = false;
    _m_bIsInitYouMeSDK = false;
    WinMsg.UnregisterMsg(WinMsgType.ON_PLAYER_SPEAKER_CHANGE, _onPlayerSpeakerChg);
    WinMsg.UnregisterMsg(WinMsgType.ON_PLAYER_MICRO_CHANGE, _onPlayerMicroChg);
    WinMsg.UnregisterMsg(WinMsgType.ON_PLAYER_STATE_CHANGE, _onPlayerStateChg);
    clearAll();
  }

  private void _onJoinVoiceCallBack(bool _isJoinSuc) {
    // On failure the server is told both channels are off and the team id is cleared, so the next
    // _joinVoice does not skip the same room.
    if (!_isJoinSuc) {
      Debug.LogError("加入房间语音失败 _m_lTeamId=" + _m_lTeamId);
      WCGGSClientListener.sendMsgByLog(WCGGSWriter_003_PlayerOp.make_019_ReqSetVoiceSetting(false, false));
      _m_bIsInitYouMeSDK = false;
      _m_lTeamId = string.Empty;
    } else {
      _m_bIsInitYouMeSDK = true;
      WCGSingleton<WCGYouMeMgr>.instance.setSpeakerMute(WCGSingleton<WCGPlayerMgr>.instance.playerInfo.IsSpeakerOn);
      WCGSingleton<WCGYouMeMgr>.instance.setMicrophoneMute(WCGSingleton<WCGPlayerMgr>.instance.playerInfo.IsMicroOn);
    }
  }

  private void _joinVoice(string _teamId) {
    // Joining the room already held does nothing; a different room is left before the new one is
    // joined.
    if (_m_lTeamId == _teamId) {
      return;
    } else if (!string.IsNullOrEmpty(_m_lTeamId)) {
      WCGSingleton<WCGYouMeMgr>.instance.quitRoomForRoomId(_m_lTeamId, null);
    }
    _m_lTeamId = _teamId;
    WCGSingleton<WCGYouMeMgr>.instance.joinRoom(_m_lTeamId, _onJoinVoiceCallBack, true);
  }

  private void _initVoice() {
    // Game audio is silenced while either channel is on, with a tip only if game audio was in use;
    // otherwise the stored audio setting is reapplied.
    if (WCGSingleton<WCGPlayerMgr>.instance.playerInfo.IsSpeakerOn || WCGSingleton<WCGPlayerMgr>.instance.playerInfo.IsMicroOn) {
      AudioListener.volume = 0;
      if (WCGGameSetting.instance.usingAudio) {
        WCGGGUIWndCenterTips.instance.showTextInfo(WCGLanguageSqlite.instance.GetLanguage("#*openvoiceclosegamemusic"));
      }
    } else {
      WCGGameSetting.instance.setUsingAudio(WCGGameSetting.instance.usingAudio);
    }
    _joinVoice(WCGSingleton<WCGMatchMgr>.instance.groupId);
  }

  private void _onPlayerSpeakerChg(object[] _objs) {
    // Same audio rule as _initVoice, run after the speaker flag changes.
    WCGSingleton<WCGYouMeMgr>.instance.setSpeakerMute(WCGSingleton<WCGPlayerMgr>.instance.playerInfo.IsSpeakerOn);
    if (WCGSingleton<WCGPlayerMgr>.instance.playerInfo.IsSpeakerOn || WCGSingleton<WCGPlayerMgr>.instance.playerInfo.IsMicroOn) {
      AudioListener.volume = 0;
      if (WCGGameSetting.instance.usingAudio) {
        WCGGGUIWndCenterTips.instance.showTextInfo(WCGLanguageSqlite.instance.GetLanguage("#*openvoiceclosegamemusic"));
      }
    } else {
      WCGGameSetting.instance.setUsingAudio(WCGGameSetting.instance.usingAudio);
    }
  }

  private void _onPlayerMicroChg(object[] _objs) {
    WCGSingleton<WCGYouMeMgr>.instance.setMicrophoneMute(WCGSingleton<WCGPlayerMgr>.instance.playerInfo.IsMicroOn);
    if (WCGSingleton<WCGPlayerMgr>.instance.playerInfo.IsSpeakerOn || WCGSingleton<WCGPlayerMgr>.instance.playerInfo.IsMicroOn) {
      AudioListener.volume = 0;
      if (WCGGameSetting.instance.usingAudio) {
        WCGGGUIWndCenterTips.instance.showTextInfo(WCGLanguageSqlite.instance.GetLanguage("#*openvoiceclosegamemusic"));
      }
    } else {
      WCGGameSetting.instance.setUsingAudio(WCGGameSetting.instance.usingAudio);
    }
  }

  private void _onPlayerStateChg(object[] _objs) {
    // Voice is kept only while the client state is CONFIRMING; any other state leaves the room.
    if (WCGSingleton<WCGPlayerMgr>.instance.playerInfo.playerStateMachine.curState.state != EWCGUserClientState.CONFIRMING) {
      quitVoice();
    }
  }

  public void setMicroOn(bool isOn) {
      // Before a successful join the request is dropped: a permission tip is flagged and joining
      // is retried.
      if (!_m_bIsInitYouMeSDK) {
        WCGSingleton<WCGYouMeSDKMgr>.instance.setShowPermessionTip();
        _initVoice();
        return;
      }
      // The microphone can't be turned on while the speaker is off.
      if (isOn && !WCGSingleton<WCGPlayerMgr>.instance.playerInfo.IsSpeakerOn) {
        WCGGGUIWndCenterTips.instance.showTextInfo(WCGLanguageSqlite.instance.GetLanguage("#*donotopenmicbspeakerisoff"));
        return;
      }
      WCGGSClientListener.sendMsgByLog(WCGGSWriter_003_PlayerOp.make_019_ReqSetVoiceSetting(isOn, WCGSingleton<WCGPlayerMgr>.instance.playerInfo.IsSpeakerOn));
  }

  public void setSpeakerOn(bool isOn) {
      if (!_m_bIsInitYouMeSDK) {
        WCGSingleton<WCGYouMeSDKMgr>.instance.setShowPermessionTip();
        _initVoice();
        return;
      }
      // The speaker can't be turned off while the microphone is on; the request keeps the current
      // microphone flag.
      if (!isOn && WCGSingleton<WCGPlayerMgr>.instance.playerInfo.IsMicroOn) {
        WCGGGUIWndCenterTips.instance.showTextInfo(WCGLanguageSqlite.instance.GetLanguage("#*donotcloseSpeakerbmicison"));
        return;
      }
      WCGGSClientListener.sendMsgByLog(WCGGSWriter_003_PlayerOp.make_019_ReqSetVoiceSetting(WCGSingleton<WCGPlayerMgr>.instance.playerInfo.IsMicroOn, isOn));
  }
}
