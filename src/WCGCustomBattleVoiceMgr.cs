/*
 * Joins the local player to voice channels for a custom battle room and keeps game audio, channel
 * choice and voice settings in step with room events. createCustomBattleTeamSuc subscribes to
 * team-member events, the quick-chat type change and three WinMsg messages, then calls
 * _onCustomRoomInfoChg, which derives a house channel id and a team channel id and joins one of
 * them through WCGYouMeMgr. The join callback records success in _m_bIsInitYouMeSDK, which gates
 * setMicroOn and setSpeakerOn. quitCustomBattleTeamSuc, reached when the room is disbanded or the
 * player leaves the CONFIRMING state, removes every subscription and then calls clearAll to leave
 * the channel and reset the fields.
 */
using UnityEngine;
using System;

public class WCGCustomBattleVoiceMgr : WCGSingleton<WCGCustomBattleVoiceMgr>
{
    /// <summary>
    /// True only after a join callback reported success; cleared on a failed join and on quit.
    /// </summary>
    private bool _m_bIsInitYouMeSDK;
    private string _m_sHouseId;
    private string _m_sTeamId;
    /// <summary>
    /// Set when handlers are subscribed and cleared on quit, so a second createCustomBattleTeamSuc
    /// call returns early and each handler is subscribed once.
    /// </summary>
    private bool _m_bIsJoinCustombattle;
    /// <summary>
    /// Records whether the house channel was the last one joined; _joinCustomBattleVoice rejoins
    /// that same kind of channel whenever room info changes.
    /// </summary>
    private bool _m_bIsRoomSpeaker;

    public WCGCustomBattleVoiceMgr()
    {
        _m_sHouseId = string.Empty;
        _m_sTeamId = string.Empty;
        _m_bIsJoinCustombattle = false;
        _m_bIsRoomSpeaker = false;
    }

    /// <summary>
    /// Voice is off when fewer than two teams exist, no host is set (HostID 0) or voice is disabled
    /// globally; for example, TeamAmount 1 gives false even with a host.
    /// </summary>
    public bool isEnableVoice()
    {
        if (WCGCustomBattleTeamMemberMgr.instance.TeamAmount < 2 || WCGCustomBattleTeamMemberMgr.instance.HostID == 0 || WCGYouMeMgr.instance.isDisableVoice)
        {
            return false;
        }
        return true; 
    }

    /// <summary>
    /// Leaves the current channel and reapplies the stored audio setting, which undoes the zero
    /// listener volume set while voice is on. It does not remove event subscriptions;
    /// quitCustomBattleTeamSuc removes them before calling it.
    /// </summary>
    public void clearAll()
    {
        WCGYouMeMgr.instance.quitRoom(null);
        WCGGameSetting.instance.setUsingAudio(WCGGameSetting.instance.usingAudio);
        _m_sHouseId = string.Empty;
        _m_sTeamId = string.Empty;
        _m_bIsJoinCustombattle = false;
        _m_bIsRoomSpeaker = false;
        _m_bIsInitYouMeSDK = false;
    }

    /// <summary>
    /// 登入/创建自定战房
    /// </summary>
    public void createCustomBattleTeamSuc()
    {
        if (_m_bIsJoinCustombattle || !isEnableVoice())
        {
            return;
        }
        _m_bIsJoinCustombattle = true;

        WCGCustomBattleTeamMemberMgr.instance.onCustomRoomInfoChg += _onCustomRoomInfoChg;
        WCGCustomBattleTeamMemberMgr.instance.onMemberLeaderStateChg += _onCustomRoomInfoChg;
        WCGCustomBattleTeamMemberMgr.instance.onExchangeSlot += _onCustomRoomInfoChg;
        WCGCustomBattleTeamMemberMgr.instance.onRoomDisbanded += quitCustomBattleTeamSuc;
        WCGGGUIWndQuickChat.instance.onChgChatType += new System.Action<EWCGChatType>(chgChatType);

        WinMsg.RegisterMsg(WinMsgType.ON_PLAYER_SPEAKER_CHANGE, _onPlayerSpeakerChg);
        WinMsg.RegisterMsg(WinMsgType.ON_PLAYER_MICRO_CHANGE, _onPlayerMicroChg);
        WinMsg.RegisterMsg(WinMsgType.ON_PLAYER_STATE_CHANGE, _onPlayerStateChg);

        // Performs the first channel join right away instead of waiting for a room event.
        _onCustomRoomInfoChg();
    }

    private void _joinCustomBattleVoice(string _houseId, string _teamId)
    {
        // An empty id, or one equal to the current id, keeps the current channel; a new id leaves
        // the old channel before it is stored, so at most one house and one team channel are
        // tracked.
        if(!string.IsNullOrEmpty(_houseId) && !_houseId.Equals(_m_sHouseId))
        {
            if(!string.IsNullOrEmpty(_m_sHouseId))
                WCGYouMeMgr.instance.quitRoomForRoomId(_m_sHouseId, null);
            _m_sHouseId = _houseId;
        }
        if(!string.IsNullOrEmpty(_teamId) && !_teamId.Equals(_m_sTeamId))
        {
            if(!string.IsNullOrEmpty(_m_sTeamId))
                WCGYouMeMgr.instance.quitRoomForRoomId(_m_sTeamId, null);
            _m_sTeamId = _teamId;
        }

        if(_m_bIsRoomSpeaker)
        {
            _joinRoomVoice();
        }
        else
        {
            _joinTeamVoice();
        }
    }

    private void _joinRoomVoice()
    {
        _m_bIsRoomSpeaker = true;
        WCGYouMeMgr.instance.joinRoom(_m_sHouseId, _onJoinVoiceCallBack, _m_bIsRoomSpeaker);
    }

    private void _joinTeamVoice()
    {
        _m_bIsRoomSpeaker = false;
        // !_m_bIsRoomSpeaker is true here, so the team channel gets the same true third joinRoom
        // argument as the house channel.
        WCGYouMeMgr.instance.joinRoom(_m_sTeamId, _onJoinVoiceCallBack, !_m_bIsRoomSpeaker);
    }

    /// <summary>
    /// The quick-chat ROOM type switches to the house channel; every other type switches to the
    /// team channel.
    /// </summary>
    private void chgChatType(EWCGChatType _type)
    {
        if(_type == EWCGChatType.ROOM)
        {
            _joinRoomVoice();
        }
        else
        {
            _joinTeamVoice();
        }
    }

    /// <summary>
    /// 退團/游戲開始
    /// </summary>
    private void quitCustomBattleTeamSuc()
    {
        // Acts only while joined, so a disband event and a state change arriving together quit
        // once.
        if(!_m_bIsJoinCustombattle)
        {
            return;
        }
        _m_bIsJoinCustombattle = false;
        _m_bIsInitYouMeSDK = false;
        WCGCustomBattleTeamMemberMgr.instance.onCustomRoomInfoChg -= _onCustomRoomInfoChg;
        WCGCustomBattleTeamMemberMgr.instance.onMemberLeaderStateChg -= _onCustomRoomInfoChg;
        WCGCustomBattleTeamMemberMgr.instance.onExchangeSlot -= _onCustomRoomInfoChg;
        WCGCustomBattleTeamMemberMgr.instance.onRoomDisbanded -= quitCustomBattleTeamSuc;
        // A new delegate for the same method and target compares equal, so this removes the one
        // added in createCustomBattleTeamSuc.
        WCGGGUIWndQuickChat.instance.onChgChatType -= new System.Action<EWCGChatType>(chgChatType);
        WinMsg.UnregisterMsg(WinMsgType.ON_PLAYER_SPEAKER_CHANGE, _onPlayerSpeakerChg);
        WinMsg.UnregisterMsg(WinMsgType.ON_PLAYER_MICRO_CHANGE, _onPlayerMicroChg);
        WinMsg.UnregisterMsg(WinMsgType.ON_PLAYER_STATE_CHANGE, _onPlayerStateChg);

        clearAll();
    }

    private void _onJoinVoiceCallBack(bool _isJoinSuc)
    {
        if(_isJoinSuc == false)
        {
            // On a failed join the server is told both mic and speaker are off, and the cleared
            // flag makes the next setMicroOn or setSpeakerOn retry the join.
            WCGGSClientListener.sendMsgByLog(WCGGSWriter_003_PlayerOp.make_019_ReqSetVoiceSetting(false, false));
            _m_bIsInitYouMeSDK = false;
        }
        else
        {
            _m_bIsInitYouMeSDK = true;
            // The SDK receives the player's stored IsSpeakerOn and IsMicroOn values only after a
            // successful join.
            WCGYouMeMgr.instance.setSpeakerMute(WCGPlayerMgr.instance.playerInfo.IsSpeakerOn);
            WCGYouMeMgr.instance.setMicrophoneMute(WCGPlayerMgr.instance.playerInfo.IsMicroOn);
        }
    }

    private void _onJoinTeamVoiceCallBack(bool _isJoinSuc)
    {
        if(_isJoinSuc == false)
        {
            Debug.LogError("加入自定义房间队伍语音失败 _m_lTeamId=" + _m_sTeamId);
        }
    }

    private void _onCustomRoomInfoChg()
    {
        // The house id is the host id; the team id joins "custombattle", the player's camp id and
        // the host id, e.g. camp 2 and host 5001 give "custombattle25001", so each camp of a room
        // gets its own channel.
        _joinCustomBattleVoice(WCGCustomBattleTeamMemberMgr.instance.HostID.ToString(), "custombattle" + WCGCustomBattleTeamMemberMgr.instance.SelfSlotInfo.CampId + WCGCustomBattleTeamMemberMgr.instance.HostID);

        // While speaker or mic is on, game sound is silenced through the listener volume and a tip
        // is shown if game audio was enabled; otherwise the stored audio setting is reapplied. The
        // speaker and mic handlers below repeat this after updating the SDK.
        if (WCGPlayerMgr.instance.playerInfo.IsSpeakerOn || WCGPlayerMgr.instance.playerInfo.IsMicroOn)
        {
            AudioListener.volume = 0.0f;
            if (WCGGameSetting.instance.usingAudio)
            {
                WCGGGUIWndCenterTips.instance.showTextInfo(WCGLanguageSqlite.instance.GetLanguage("#*openvoiceclosegamemusic"));
            }
        }
        else
        {
            WCGGameSetting.instance.setUsingAudio(WCGGameSetting.instance.usingAudio);
        }
    }

    private void _onPlayerSpeakerChg(object[] _objs)
    {
        WCGYouMeMgr.instance.setSpeakerMute(WCGPlayerMgr.instance.playerInfo.IsSpeakerOn);

        if (WCGPlayerMgr.instance.playerInfo.IsSpeakerOn || WCGPlayerMgr.instance.playerInfo.IsMicroOn)
        {
            AudioListener.volume = 0.0f;
            if (WCGGameSetting.instance.usingAudio)
            {
                WCGGGUIWndCenterTips.instance.showTextInfo(WCGLanguageSqlite.instance.GetLanguage("#*openvoiceclosegamemusic"));
            }
        }
        else
        {
            WCGGameSetting.instance.setUsingAudio(WCGGameSetting.instance.usingAudio);
        }
    }

    private void _onPlayerMicroChg(object[] _objs)
    {
        WCGYouMeMgr.instance.setMicrophoneMute(WCGPlayerMgr.instance.playerInfo.IsMicroOn);

        if (WCGPlayerMgr.instance.playerInfo.IsSpeakerOn || WCGPlayerMgr.instance.playerInfo.IsMicroOn)
        {
            AudioListener.volume = 0.0f;
            if (WCGGameSetting.instance.usingAudio)
            {
                WCGGGUIWndCenterTips.instance.showTextInfo(WCGLanguageSqlite.instance.GetLanguage("#*openvoiceclosegamemusic"));
            }
        }
        else
        {
            WCGGameSetting.instance.setUsingAudio(WCGGameSetting.instance.usingAudio);
        } 
    }

    private void _onPlayerStateChg(object[] _objs)
    {
        // Any state other than CONFIRMING ends custom-battle voice.
        if (WCGPlayerMgr.instance.playerInfo.playerStateMachine.curState.state != EWCGUserClientState.CONFIRMING)
        {
            this.quitCustomBattleTeamSuc();
        }
    }

    public void setMicroOn(bool isOn)
    {
        // When no channel join has succeeded, the permission tip is shown and, while in a custom
        // battle, a rejoin is tried instead of sending settings.
        if (!_m_bIsInitYouMeSDK)
        {
            WCGYouMeSDKMgr.instance.setShowPermessionTip();
            if (_m_bIsJoinCustombattle)
                _onCustomRoomInfoChg();
            return;
        }
        // The mic may only be turned on while the speaker is on; the request carries the new mic
        // value with the current speaker value.
        if(isOn && !WCGPlayerMgr.instance.playerInfo.IsSpeakerOn)
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGLanguageSqlite.instance.GetLanguage("#*donotopenmicbspeakerisoff"));
            return;
        }
        WCGGSClientListener.sendMsgByLog(WCGGSWriter_003_PlayerOp.make_019_ReqSetVoiceSetting(isOn, WCGPlayerMgr.instance.playerInfo.IsSpeakerOn));
    }

    public void setSpeakerOn(bool isOn)
    {
        if (!_m_bIsInitYouMeSDK)
        {
            WCGYouMeSDKMgr.instance.setShowPermessionTip();
            if (_m_bIsJoinCustombattle)
                _onCustomRoomInfoChg();
            return;
        }
        // Mirror rule of setMicroOn: the speaker cannot be turned off while the mic is on, so
        // these two methods never request mic on with speaker off.
        if(!isOn && WCGPlayerMgr.instance.playerInfo.IsMicroOn)
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGLanguageSqlite.instance.GetLanguage("#*donotcloseSpeakerbmicison"));
            return;
        }
        WCGGSClientListener.sendMsgByLog(WCGGSWriter_003_PlayerOp.make_019_ReqSetVoiceSetting(WCGPlayerMgr.instance.playerInfo.IsMicroOn, isOn));
    }
}
