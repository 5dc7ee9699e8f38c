/*
 * Runs team voice chat for a battle through the WCGYouMeMgr room API. createVoice checks that
 * there is someone to talk to, registers handlers for speaker, microphone and player-state
 * messages, mutes game audio while voice is active and joins a room named by the preparation group
 * id. The join callback marks the SDK ready and applies the player's speaker and microphone flags;
 * until then setMicroOn and setSpeakerOn only show a tip and retry. quitVoice, which also runs
 * when the player leaves the BATTLE state, unregisters the handlers, and clearAll leaves the room
 * and re-applies the audio setting.
 */
using System;
using System.Linq;
using UnityEngine;
using Common;

public class WCGBattleVoiceMgr : WCGSingleton<WCGBattleVoiceMgr>
{
    /// <summary>
    /// True only after a room join has reported success; it gates setMicroOn and setSpeakerOn.
    /// </summary>
    private bool _m_bIsInitYouMeSDK;
    /// <summary>
    /// Id of the room currently joined or being joined; empty when none.
    /// </summary>
    private string _m_lTeamId;
    /// <summary>
    /// True between createVoice and quitVoice, while the message handlers are registered.
    /// </summary>
    private bool _m_bJoinVoice;

    public WCGBattleVoiceMgr()
    {
        _m_lTeamId = string.Empty;
        _m_bJoinVoice = false;
        _m_bIsInitYouMeSDK = false;
    }

    public bool isEnableVoice()
    {
        // Fewer than two players in the own camp, or voice disabled in the SDK manager, means no
        // voice.
        if (WCGSingleton<WCGGGUIAddSceneBattlePreparation>.instance.selfCamp.playerList.Count < 2 || WCGSingleton<WCGYouMeMgr>.instance.isDisableVoice)
        {
            return false;
        }

        return true;
    }

    public void clearAll()
    {
        // Leaves the room and re-applies the saved game audio setting after voice may have set the
        // volume to 0, then resets all three fields so createVoice can start over.
        WCGSingleton<WCGYouMeMgr>.instance.quitRoom(null);
        WCGGameSetting.instance.setUsingAudio(WCGGameSetting.instance.usingAudio);
        _m_lTeamId = string.Empty;
        _m_bJoinVoice = false;
        _m_bIsInitYouMeSDK = false;
    }

    public void createVoice()
    {
        // Returns early once voice has started, so repeated calls do not register the message
        // handlers twice.
        if (_m_bJoinVoice || !isEnableVoice())
        {
            return;
        }
        _m_bJoinVoice = true;

        WinMsg.RegisterMsg(WinMsgType.ON_PLAYER_SPEAKER_CHANGE, _onPlayerSpeakerChg);
        WinMsg.RegisterMsg(WinMsgType.ON_PLAYER_MICRO_CHANGE, _onPlayerMicroChg);
        WinMsg.RegisterMsg(WinMsgType.ON_PLAYER_STATE_CHANGE, _onPlayerStateChg);

        _initVoice();
    }

    public void quitVoice()
    {
        if (!_m_bJoinVoice)
        {
            return;
        }
        _m_bJoinVoice = false;
        _m_bIsInitYouMeSDK = false;

        WinMsg.UnregisterMsg(WinMsgType.ON_PLAYER_SPEAKER_CHANGE, _onPlayerSpeakerChg);
        WinMsg.UnregisterMsg(WinMsgType.ON_PLAYER_MICRO_CHANGE, _onPlayerMicroChg);
        WinMsg.UnregisterMsg(WinMsgType.ON_PLAYER_STATE_CHANGE, _onPlayerStateChg);

        clearAll();
    }

    private void _onJoinVoiceCallBack(bool _isJoinSuc)
    {
        if (!_isJoinSuc)
        {
            // On a failed join the server is told that microphone and speaker are both off. The
            // team id is cleared so a later _joinVoice with the same id tries again instead of
            // stopping at its equality check.
            WCGGSClientListener.sendMsgByLog(WCGGSWriter_003_PlayerOp.make_019_ReqSetVoiceSetting(false, false));
            _m_bIsInitYouMeSDK = false;
            _m_lTeamId = string.Empty;
        }
        else
        {
            _m_bIsInitYouMeSDK = true;
            // Once the room is joined, pushes the player's stored speaker and microphone flags to
            // the SDK; the handlers below do the same on each later change.
            WCGSingleton<WCGYouMeMgr>.instance.setSpeakerMute(WCGSingleton<WCGPlayerMgr>.instance.playerInfo.IsSpeakerOn);
            WCGSingleton<WCGYouMeMgr>.instance.setMicrophoneMute(WCGSingleton<WCGPlayerMgr>.instance.playerInfo.IsMicroOn);
        }
    }

    private void _joinVoice(string _teamId)
    {
        // For the same room id nothing happens, even while a join for that id is still pending.
        if (_m_lTeamId == _teamId)
        {
            return;
        }

        if (!string.IsNullOrEmpty(_m_lTeamId))
        {
            // The previous room is left before the new one is joined.
            WCGSingleton<WCGYouMeMgr>.instance.quitRoomForRoomId(_m_lTeamId, null);
        }

        _m_lTeamId = _teamId;
        // The field is set before the callback fires, so a repeated call with the same id during
        // the join is ignored.
        WCGSingleton<WCGYouMeMgr>.instance.joinRoom(_m_lTeamId, _onJoinVoiceCallBack, true);
    }

    private void _initVoice()
    {
        // If the speaker or the microphone is on, the global listener volume is set to 0, which
        // mutes all game sound, and the tip appears only when game audio was enabled. With both
        // off, the saved audio setting is re-applied.
        if (WCGSingleton<WCGPlayerMgr>.instance.playerInfo.IsSpeakerOn || WCGSingleton<WCGPlayerMgr>.instance.playerInfo.IsMicroOn)
        {
            AudioListener.volume = 0;

            if (WCGGameSetting.instance.usingAudio)
            {
                WCGGGUIWndCenterTips.instance.showTextInfo(WCGLanguageSqlite.instance.GetLanguage("#*openvoiceclosegamemusic"));
            }
        }
        else
        {
            WCGGameSetting.instance.setUsingAudio(WCGGameSetting.instance.usingAudio);
        }

        // The room id is the preparation screen's groupId, so players with the same groupId share
        // a room.
        _joinVoice(WCGSingleton<WCGGGUIAddSceneBattlePreparation>.instance.groupId);
    }

    private void _onPlayerSpeakerChg(params object[] _objs)
    {
        // Applies the same audio rule as _initVoice, run again whenever the speaker flag changes.
        WCGSingleton<WCGYouMeMgr>.instance.setSpeakerMute(WCGSingleton<WCGPlayerMgr>.instance.playerInfo.IsSpeakerOn);

        if (WCGSingleton<WCGPlayerMgr>.instance.playerInfo.IsSpeakerOn || WCGSingleton<WCGPlayerMgr>.instance.playerInfo.IsMicroOn)
        {
            AudioListener.volume = 0;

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

    private void _onPlayerMicroChg(params object[] _objs)
    {
        // Same as the speaker handler, but for the microphone flag.
        WCGSingleton<WCGYouMeMgr>.instance.setMicrophoneMute(WCGSingleton<WCGPlayerMgr>.instance.playerInfo.IsMicroOn);

        if (WCGSingleton<WCGPlayerMgr>.instance.playerInfo.IsSpeakerOn || WCGSingleton<WCGPlayerMgr>.instance.playerInfo.IsMicroOn)
        {
            AudioListener.volume = 0;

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

    private void _onPlayerStateChg(params object[] _objs)
    {
        // Any state other than BATTLE ends voice, which also unregisters this handler.
        if (WCGSingleton<WCGPlayerMgr>.instance.playerInfo.playerStateMachine.curState.state != EWCGUserClientState.BATTLE)
        {
            quitVoice();
        }
    }

    /// <summary>
    /// Before the SDK has joined, a toggle only shows the permission tip and, while battle voice is
    /// on, retries the join, without sending the setting.
    /// </summary>
    public void setMicroOn(bool isOn)
    {
        if (!_m_bIsInitYouMeSDK)
        {
            WCGSingleton<WCGYouMeSDKMgr>.instance.setShowPermessionTip();
            if (_m_bJoinVoice)
            {
                _initVoice();
            }
            return;
        }

        // The microphone cannot be turned on while the speaker is off. Otherwise the request sends
        // the new microphone value with the current speaker flag; this method only sends it and
        // does not change the local flags.
        if (isOn && !WCGSingleton<WCGPlayerMgr>.instance.playerInfo.IsSpeakerOn)
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGLanguageSqlite.instance.GetLanguage("#*donotopenmicbspeakerisoff"));
            return;
        }
        WCGGSClientListener.sendMsgByLog(WCGGSWriter_003_PlayerOp.make_019_ReqSetVoiceSetting(isOn, WCGSingleton<WCGPlayerMgr>.instance.playerInfo.IsSpeakerOn));
    }

    public void setSpeakerOn(bool isOn)
    {
        // Handles the not-yet-joined case the same way as setMicroOn.
        if (!_m_bIsInitYouMeSDK)
        {
            WCGSingleton<WCGYouMeSDKMgr>.instance.setShowPermessionTip();
            if (_m_bJoinVoice)
            {
                _initVoice();
            }
            return;
        }

        // The speaker cannot be turned off while the microphone is on, so these two methods never
        // request microphone on with speaker off.
        if (!isOn && WCGSingleton<WCGPlayerMgr>.instance.playerInfo.IsMicroOn)
        {
            WCGGGUIWndBattleTips.instance.showTextInfo(WCGLanguageSqlite.instance.GetLanguage("#*donotcloseSpeakerbmicison"));
            return;
        }
        WCGGSClientListener.sendMsgByLog(WCGGSWriter_003_PlayerOp.make_019_ReqSetVoiceSetting(WCGSingleton<WCGPlayerMgr>.instance.playerInfo.IsMicroOn, isOn));
    }
}
