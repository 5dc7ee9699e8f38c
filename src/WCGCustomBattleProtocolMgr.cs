/*
 * Sends the client's custom-room requests (008-001 to 008-016, plus 008-019) to the game server,
 * and handles the server's replies and its unprompted room notices. Each send method builds one
 * message with the 008 writer and passes it to the client listener's sendMesByLog. Most reply
 * handlers just show a translated tip for any code other than PM_Code_Success. Setup and accepting
 * an invite instead go on to a room-info query, and that query's reply refreshes the member
 * manager and enters the room's Ready view. Notices are passed on to the team member manager, the
 * player manager or the slot-swap scene, so room state is kept there and this class has no fields.
 */
using System.Collections.Generic;

using GarvaFen;
using Common;

/// <summary>
/// Reached through WCGSingleton like the managers it calls. Each send method pairs by name with a
/// ret handler further down, for example sendKickMsg with retKickCustomTeamMembet.
/// </summary>
public class WCGCustomBattleProtocolMgr : WCGSingleton<WCGCustomBattleProtocolMgr>
{
    /// <summary>
    /// 008-001
    /// 自定义组队
    /// </summary>
    public void sendCreatCustomTeamMsg(long _dungeonId)
    {
        // Only the dungeon id goes into 008-001. On success, retSetupCustomTeam asks for the room
        // info, and that is what opens the room screen.
        WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_008_CustomGameOp.make_008_001_ReqSetupCustomTeam(_dungeonId));
    }

    /// <summary>
    /// 008-001 then 008-019: sets the room up and gives it its lowest join grade, password and
    /// audience switch; the match type comes with the dungeon.
    /// </summary>
    public void sendCreatCustomTeamMsg(long _dungeonId, EWCGCustomMatchType _matchType, int _minGrade, string _password, bool _isCanOb)
    {
        sendCreatCustomTeamMsg(_dungeonId);
        // The config request goes out straight after the setup request without waiting for
        // retSetupCustomTeam, and it reuses _dungeonId as its key.
        WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_008_CustomGameOp.make_008_019_ReqConfigCustomRoom(_dungeonId, _minGrade, _password, _isCanOb));
    }

    /// <summary>
    /// 008-002
    /// 邀请玩家加入自定义组队
    /// </summary>
    public void sendInviteMsg(long _uid)
    {
        // An invite that reaches this client arrives through onCustomGameInvited, whose buttons
        // answer with the two methods below.
        WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_008_CustomGameOp.make_008_002_ReqInviteIntoCustomTeam(_uid));
    }

    /// <summary>
    /// Called from the refuse button of the invitation message; retRejectJoinCustomTeam ignores the
    /// result either way.
    /// </summary>
    public void sendRejectJoinMsg(long _teamId)
    {
        WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_008_CustomGameOp.make_008_003_ReqRejectJoinCustomTeam(_teamId));
    }

    public void sendAcceptJoinMsg(long _teamId)
    {
        // On success, retAcceptJoinCustomTeam queries the room, so joining by invite reaches the
        // room screen the same way a fresh setup does.
        WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_008_CustomGameOp.make_008_004_ReqAcceptJoinCustomTeam(_teamId));
    }

    /// <summary>
    /// 008-005
    /// 设置自定义对局阵容
    /// </summary>
    public void sendLineupInfoMsg(long _raceId, List<long> _actorList, List<long> _heroList, long _houseActorId, long _bowTowerActorId, long _teamID)
    {
        // Sends the lineup as separate fields. The overload below sends the same request built
        // from a WCGBattleTeamInfo converted by toData.
        WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_008_CustomGameOp.make_008_005_ReqSetCustomTeamLineUp(_raceId, _actorList, _heroList, _houseActorId, _bowTowerActorId, _teamID));
    }

    public void sendLineupInfoMsg(WCGBattleTeamInfo _teamSetting)
    {
        WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_008_CustomGameOp.make_008_005_ReqSetCustomTeamLineUp(_teamSetting.toData()));
    }

    /// <summary>
    /// 008-006
    /// 查询自定义对局组队信息
    /// </summary>
    public void sendQueryRoomInfoMsg()
    {
        // Takes no arguments. Its reply, retQueryCustomTeamInfo, is requested after a successful
        // setup, after accepting an invite, and when this player's own slot is added.
        WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_008_CustomGameOp.make_008_006_ReqQueryCustomTeamInfo());
    }
    /// <summary>
    /// 008-007
    /// 为自定义对局组队添加机器人
    /// </summary>
    public void sendAddRobotMsg(int _slotId)
    {
        // Robots are placed by slot id. Their race and difficulty are set afterwards with
        // sendChangeRobotSetting on the same slot.
        WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_008_CustomGameOp.make_008_007_ReqAddCustomTeamRobot(_slotId));
    }
    /// <summary>
    /// 008-008
    /// 退出自定义对局组队
    /// </summary>
    public void sendLeaveCustomBattleTeamMsg(int _slotId)
    {
        // On success, retLeaveCustomTeam clears the local room through roomDisbanded.
        WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_008_CustomGameOp.make_008_008_ReqLeaveCustomTeam(_slotId));
    }

    public void sendStartCustamBattle()
    {
        WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_008_CustomGameOp.make_008_009_ReqStartCustomGame());
    }

    public void sendReadyState(bool _isReady)
    {
        // Ready changes made by members come back through onCustomTeamMemberSetReady.
        WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_008_CustomGameOp.make_008_010_ReqCustomTeamSetReady(_isReady));
    }

    public void sendKickMsg(int _slotId)
    {
        WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_008_CustomGameOp.make_008_011_ReqKickCustomTeamMember(_slotId));
    }

    public void sendExchangeWithSlot(int _slotId)
    {
        // Starts a seat swap with the player in _slotId. The server's begin notice opens the swap
        // window, where the requester can send 008-013 to cancel and the target can send 008-014
        // to agree or 008-015 to refuse.
        WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_008_CustomGameOp.make_008_012_ReqExchangeWithSlot(_slotId));
    }

    public void sendCancelExchangeWithSlot()
    {
        WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_008_CustomGameOp.make_008_013_ReqCancelExchangeWithSlot());
    }

    public void sendAgreeExchangeWithSlot()
    {
        WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_008_CustomGameOp.make_008_014_ReqAgreeWithExchang());
    }

    public void sendRejectWithSlot()
    {
        WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_008_CustomGameOp.make_008_015_ReqRejectWithExchange());
    }

    public void sendChangeRobotSetting(int _slotId, long _raceId, EWCGDifficulty _type)
    {
        // The last argument is true only when _raceId is 0: race 0 sends true, and race 5 sends
        // false.
        WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_008_CustomGameOp.make_008_016_ReqChangeRobotSetting(_slotId, _raceId, _type, (_raceId == 0L ? true : false)));
    }

    //--------------------------------
    //处理respond
    public void retSetupCustomTeam(EErrWCGPlayerMatchingErr _errorCode)
    {
        // Only PM_Code_Success counts as success; any other code, whatever its value, shows the
        // same translated tip.
        if(EErrWCGPlayerMatchingErr.PM_Code_Success != _errorCode)
        {
            //失败
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*createteamfaile"));
        }
        else
        {
            // Setting up does not enter the room by itself. The query's reply fills the member
            // manager and opens the Ready view.
            sendQueryRoomInfoMsg();
        }
    }
    public void retInviteIntoCustomTeam(EErrWCGPlayerMatchingErr _errorCode)
    {
        if(EErrWCGPlayerMatchingErr.PM_Code_Success != _errorCode)
        {
            //失败
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*inviteplayerfaile"));
        }
        else
        {
        }
    }

    public void retRejectJoinCustomTeam(EErrWCGPlayerMatchingErr _errorCode)
    {
        //无论拒绝成功失败都不需要做什么
    }
    public void retAcceptJoinCustomTeam(EErrWCGPlayerMatchingErr _errorCode)
    {
        if(EErrWCGPlayerMatchingErr.PM_Code_Success != _errorCode)
        {
            //失败
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*jointeamfaile"));
        }
        else
        {
            sendQueryRoomInfoMsg();
        }
    }

    public void retSetCustomTeamLineUp(EErrWCGPlayerMatchingErr _errorCode)
    {
        if(EErrWCGPlayerMatchingErr.PM_Code_Success != _errorCode)
        {
            //失败
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*setteamlineupfaile"));
        }
        else
        {
			// After a lineup is set, the Ready view of the custom battle scene is entered. The
			// delegate passed with it enters the main scene and registers enterDefaultView, the
			// same pair that retQueryCustomTeamInfo passes.
			_ATWCGBasicUIScene<WCGGUISceneCustomBattle>.instance.EnterScene(EWCGCustomBattleViewType.CustomBattleViewType_Ready,delegate()
			{
				_ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterScene();
				_ATWCGBasicUIScene<WCGGUISceneMain>.instance.regEnterDelegate(_ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterDefaultView);
			});
        }
    }
    public void retQueryCustomTeamInfo(EErrWCGPlayerMatchingErr _errorCode, List<ZALSALIO_CustomSlotGroup> _groups, long _teamId, long _dungeonId)
    {
        // A failed query is dropped with no tip, so the member manager and the current screen stay
        // as they were.
        if(EErrWCGPlayerMatchingErr.PM_Code_Success != _errorCode)
        {
            //不显示任何提示
            return;
        }

        // The room data is refreshed before the scene is entered, so the member manager already
        // holds this reply's groups, team id and dungeon id when the Ready view opens.
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.refreshCustomBattleRoomInfo(_groups,_teamId,_dungeonId);
        // The room screen that the arena screen opened through the view queue is left for this
        // scene, whose back leads to the main screen: its node and the arena screen's under it go
        // (entered by the main window's own custom battle button, no such node is left).
        WCGSingleton<WCGGUIQueueMgr>.instance.forceCloseLastNodeByType(typeof(WCGGUIWndQueueMainReuseNode));
        WCGSingleton<WCGGUIQueueMgr>.instance.forceCloseLastNodeByType(typeof(WCGGUIWndQueueMainReuseNode));
        _ATWCGBasicUIScene<WCGGUISceneCustomBattle>.instance.EnterScene(EWCGCustomBattleViewType.CustomBattleViewType_Ready,
        delegate()
        {
			_ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterScene();
			_ATWCGBasicUIScene<WCGGUISceneMain>.instance.regEnterDelegate(_ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterDefaultView);
		});
    }
    public void retAddCustomTeamRobot(EErrWCGPlayerMatchingErr _errorCode)
    {
        if(EErrWCGPlayerMatchingErr.PM_Code_Success != _errorCode)
        {
            //失败
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*addrobotfaile"));
        }
        else
        {
        }
    }

    public void retLeaveCustomTeam(EErrWCGPlayerMatchingErr _errorCode)
    {
        if(EErrWCGPlayerMatchingErr.PM_Code_Success != _errorCode)
        {
            //失败
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*leaveteamfaile"));
        }
        else
        {
            //成功
            WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.roomDisbanded();
        }
    }

    public void retStartcustomGame(EErrWCGPlayerMatchingErr _errorCode)
    {
        //发送成功之后服务器会发来通知OnCustomGameReadyToStart
        if(EErrWCGPlayerMatchingErr.PM_Code_Success != _errorCode)
        {
            //失败

            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*startmatchfaile"));
        }
        else
        {
        }
    }

    public void retCustomTeamSetReady(EErrWCGPlayerMatchingErr _errorCode)
    {
        if(EErrWCGPlayerMatchingErr.PM_Code_Success != _errorCode)
        {
            //失败
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*teamreadyfaile"));
        }
        else
        {
        }
    }

    public void retKickCustomTeamMembet(EErrWCGPlayerMatchingErr _errorCode)
    {
        if(EErrWCGPlayerMatchingErr.PM_Code_Success != _errorCode)
        {
            //失败
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*teamkickfaile"));
        }
        else
        {
        }
    }

    public void retExchangeWithSlot(EErrWCGPlayerMatchingErr _errorCode)
    {
        if (EErrWCGPlayerMatchingErr.PM_Code_Success != _errorCode)
        {
            //失败
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*exchangewithslotfaile"));
        }
        else
        {
        }
    }

    public void retCancelExchangeWithSlot(EErrWCGPlayerMatchingErr _errorCode)
    {
        if (EErrWCGPlayerMatchingErr.PM_Code_Success != _errorCode)
        {
            //失败
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*cancelexchangewithslotfaile"));
        }
        else
        {
        }
    }

    public void retAgreeExchangeWithSlot(EErrWCGPlayerMatchingErr _errorCode)
    {
        if (EErrWCGPlayerMatchingErr.PM_Code_Success != _errorCode)
        {
            //失败
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*agreeexchangewithslotfaile"));
        }
        else
        {
        }
    }

    public void retRejectExchangeWithSlot(EErrWCGPlayerMatchingErr _errorCode)
    {
        if (EErrWCGPlayerMatchingErr.PM_Code_Success != _errorCode)
        {
            //失败
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*rejectexchangewithslotfaile"));
        }
        else
        {
        }
    }

    public void retChangeRobotSetting(EErrWCGPlayerMatchingErr _errorCode)
    {
        if (EErrWCGPlayerMatchingErr.PM_Code_Success != _errorCode)
        {
            //失败
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*changerobotsettingfaile"));
        }
        else
        {
        }
    }

    //--------------------------------
    //被动接收的通知
    public void onCustomTeammemberAdd(ZALSALIO_CustomRoomSlot _slot)
    {
        if (_slot == null)
        {
            return;
        }
        // A null slot is ignored. Any other slot is added before the check below, including slots
        // for other players.
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.addMember(_slot);

        //如果是自己，就去请求显示整个队伍的消息
        if (null != _slot.getPlayer() && _slot.getPlayer().getUid() == WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID)
        {
            sendQueryRoomInfoMsg();
        }
    }

    public void onCustomTeamMemberLeaved(int _slotId)
    {
        //成员离开
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.removeMemberBySlotID(_slotId);
    }

    public void onCustomTeamMemberLineupUpdated(long _uid, Common_Lineup _lineup)
    {
        //成员设置阵容
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.refreshTeamMemberLineUpInfo(_uid,_lineup);
    }

    public void onCustomTeamMemberSetReady(long _uid, bool _isReady)
    {
        //成员准备
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.refreshTeamMembeReadyState(_uid,_isReady);
    }

    public void OnCustomGameReadyToStart(int _countDown)
    {
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.startBattleCountdownTime(_countDown);
    }

    /// <summary>
    /// 自己被踢出队伍，或者自己退队
    /// </summary>
    public void onLeaveCustomTeam(int _slotId)
    {
        // The whole room is cleared locally whatever slot id arrives.
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.roomDisbanded();
    }

    public void OnCustomTeamHostChanged(long _uid)
    {
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.refreshTeamMemberHostState(_uid);
    }

    /// <summary>
    /// 接到了邀请，需要自己主动加入
    /// customBattle 
    /// </summary>
    public void onCustomGameInvited(long _teamID, string _inviterName, long _dungeonId, int _teamPlayerNum)
    {
        // The translated tip is formatted with the inviter's name, the team id and the team's
        // player count as arguments 0, 1 and 2. Refuse sends 008-003 and agree sends 008-004, both
        // with the team id captured by the delegates.
        WCGPMesMgr.instance.showTwoBtnMes
        (
            string.Format(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*jointeamtip"), _inviterName, _teamID, _teamPlayerNum),
            WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*refuse"),
            delegate()
            {
                sendRejectJoinMsg(_teamID);
            },
            WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*agree"),
            delegate()
            {
                sendAcceptJoinMsg(_teamID);
            }
        );
    }
    public void onSlotMemberExchanged(int _slotId1, int _slotId2)
    {
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.refreshTeamMemberSlot(_slotId1, _slotId2);
    }

    public void onExchangeSessionBegin(int _timeOutSec, long _srcUId, long _targetUId)
    {
        // Swap sessions between two other members are ignored here; the window opens only when the
        // local player is the requester or the target.
        if (_srcUId != WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID &&
            _targetUId != WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID)
        {
            return ;
        }
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCustomBattleSwitchPos>.instance.EnterScene(_timeOutSec,_srcUId,_targetUId);
    }

    public void onExchangeSessionEnd(EWCGCusstomGameExchangeClose _reasonType,long _srcUId, long _targetUId)
    {
        // The end notice goes to the addition scene for any pair, carrying the close reason that
        // picks the success or failure view.
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCustomBattleSwitchPos>.instance.EnterScene(_reasonType,_srcUId,_targetUId);
    }

    public void onRobotSettingChanged(int _slotId, long _raceId, EWCGDifficulty _type, bool _isRandomRace)
    {
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.refreshRobotSetting(_slotId,_raceId,_type);
    }

    

    public void onTeamMemberOnlineStateChg(long _uid, bool _isOnline)
    {
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.refreshTeamMemberOnlineState(_uid,_isOnline);
    }


    /// <summary>
    /// The invited player declined (or could not join).
    /// </summary>
    public void receiveRejectJoinTeamMsg(long _uid, string _name, bool _isAuto)
    {
        // Shows one fixed translated tip whoever declined, then closes the waiting-for-agreement
        // window.
        WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*rejectjointeam"));
        WCGGGUIWndWaitingAgree.instance.hideWnd();
    }

    /// <summary>
    /// The server confirms the player's own voice switches in the room.
    /// </summary>
    public void onCustomTeamMemberVoiceChg(long _uid, Common.Common_VoiceSetting _voiceSetting)
    {
        if (_voiceSetting == null || _uid != WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID)
        {
            return;
        }
        // Both switches are copied from the same message, speaker first and then microphone.
        WCGSingleton<WCGPlayerMgr>.instance.setPlayerSpeakerState(_voiceSetting.getIsSpeakerOn());
        WCGSingleton<WCGPlayerMgr>.instance.setPlayerMaicroState(_voiceSetting.getIsMicroOn());
    }

    public void onCustomRoomSettingUpdated(ZALSALIO.p008_CustomGameOpt.ZALSALIO_008_045_OnCustomRoomSettingUpdated _msg)
    {
        // Only the dungeon id and the audience switch are taken from the message.
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.refreshRoomSetting(_msg.getDungeonId(), _msg.getIsCanOb());
    }

    public void onOtherCustomBattleEditingLineUp(long _uid, bool _isEditing)
    {
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.refreshTeamMemberEditState(_uid, _isEditing);
    }
}
