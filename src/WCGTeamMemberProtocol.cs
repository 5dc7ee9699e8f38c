/*
 * Carries the team-matching traffic with the server. Send methods build a request with
 * WCGGSWriter_002_MatchOp and pass it to WCGGSClientListener, most of them carrying the team ID
 * kept by WCGTeamMemberMgr. Each result callback shows a translated tip when the error code is not
 * OK. Invite and lineup also change the UI on success. Notices about members joining, leaving,
 * changing lineup or changing ready state are forwarded to WCGTeamMemberMgr, which holds the team
 * state. Scenes change when full team info arrives, when a lineup is accepted, when matching
 * begins and when another player cancels the search.
 */
using UnityEngine;
using Common;
using LitJson;
using System.Collections.Generic;

/// <summary>
/// WCG队伍协议
/// </summary>
public class WCGTeamMemberProtocol : WCGSingleton<WCGTeamMemberProtocol> {
    /// <summary>
    /// 构造
    /// </summary>
    public WCGTeamMemberProtocol () { }

    #region 创建队伍
    /// <summary>
    /// 创建队伍
    /// </summary>
    public void sendCreateTeamMsg(long _dungeonID) {
        // Unlike most requests here, this one carries no team ID, only the dungeon to team up for.
        WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_002_MatchOp.make_007_ReqSetupMatchTeam(_dungeonID));
    }

    /// <summary>
    /// 创建队伍回调
    /// </summary>
    public void receiveCreateTeamMsg( EErrWCGPlayerMatchingErr _errorCode ) {
        // Only failures are reported. Success shows nothing here.
        if ( EErrWCGPlayerMatchingErr.ErrWCGPlayerMatchingErr_OK != _errorCode) {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*createteamfaile"));
        }
    }
    #endregion

    #region 离开队伍
    /// <summary>
    /// 离开队伍
    /// </summary>
    public void sendLeaveTeamMsg()
    {
        WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_002_MatchOp.make_013_ReqLeaveMatchTeam(WCGSingleton<WCGTeamMemberMgr>.instance.TeamID));
    }

    /// <summary>
    /// 离开队伍
    /// </summary>
    public void receiveSendLeaveTeamMsgCallBack(EErrWCGPlayerMatchingErr _errorCode)
    {
        if (EErrWCGPlayerMatchingErr.ErrWCGPlayerMatchingErr_OK != _errorCode)
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*leaveteamfaile"));
        }
    }

    /// <summary>
    /// 离开队伍
    /// </summary>
    public void receiveLeaveTeamMsg()
    {
        // A leave notice for this client is treated as the team being disbanded.
        WCGSingleton<WCGTeamMemberMgr>.instance.teamDisbanded();
    }
    #endregion

    #region 邀请玩家
    /// <summary>
    /// 邀请玩家
    /// </summary>
    public void sendInvitePlayerMsg(long _invitePlayerUid)
    {
        // The invite carries both the invited player's UID and the current team ID.
        WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_002_MatchOp.make_008_ReqInvitePlayer( _invitePlayerUid, WCGSingleton<WCGTeamMemberMgr>.instance.TeamID ));
    }

    /// <summary>
    /// 邀请玩家回调
    /// </summary>
    public void receiveSendInvitePlayerMsgCallBack(EErrWCGPlayerMatchingErr _errorCode) {
        if (EErrWCGPlayerMatchingErr.ErrWCGPlayerMatchingErr_OK != _errorCode) {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*inviteplayerfaile"));
            return;
        }
        // On success a waiting window opens. receiveRejectJoinTeamMsg and receiveAddTeamMemberMsg
        // are the methods here that close it.
        WCGGGUIWndWaitingAgree.instance.showWnd();
    }

    /// <summary>
    /// 接收拒绝加入队伍信息
    /// </summary>
    public void receiveRejectJoinTeamMsg(long _uid, string _name)
    {
        // _uid and _name are not used, so the tip is the same for any rejecting player.
        WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*rejectjointeam"));
        WCGGGUIWndWaitingAgree.instance.hideWnd();
    }

    /// <summary>
    /// 接收新成员信息
    /// </summary>
    public void receiveAddTeamMemberMsg(ZALSALIO_MatchTeamMember _memberInfo)
    {
        WCGGGUIWndWaitingAgree.instance.hideWnd();
        WCGSingleton<WCGTeamMemberMgr>.instance.addTeamMember(_memberInfo);
        // When the new member is this player, full team info is requested, and its answer arrives
        // in receiveMatchTeamInfoMsg, which enters the team member scene.
        if ( _memberInfo.getUid() == WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID ) {
            sendReqMatchTeamInfo();
        }
    }

    /// <summary>
    /// 玩家离开队伍返回信息
    /// </summary>
    public void receiveLeaveTeamMemberMsg(long _uid)
    {
        WCGSingleton<WCGTeamMemberMgr>.instance.removeTeamMemberByUID(_uid);
    }
    #endregion

    #region 交换队列

    /// <summary>
    /// 交换队列
    /// </summary>
    public void sendSetTeamLineUpMsg(WCGBattleTeamInfo _teamSetting)
    {
        // Both overloads send the same request kind with the current team ID. This one converts
        // the lineup with toData first.
        WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_002_MatchOp.make_016_ReqSetTeamLineup(_teamSetting.toData(), WCGSingleton<WCGTeamMemberMgr>.instance.TeamID));
    }

    /// <summary>
    /// 交换队列
    /// </summary>
    public void sendSetTeamLineUpMsg(long _raceId, List<long> _actorList, List<long> _heroList, long _houseActorId, long _bowTowerActorId)
    {
        WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_002_MatchOp.make_016_ReqSetTeamLineup( _raceId, _actorList, _heroList, _houseActorId, _bowTowerActorId, WCGSingleton<WCGTeamMemberMgr>.instance.TeamID));
    }

    /// <summary>
    /// 交换队列回调
    /// </summary>
    public void receiveSetTeamLineUpMsgCallBack(EErrWCGPlayerMatchingErr _errorCode){
        if (EErrWCGPlayerMatchingErr.ErrWCGPlayerMatchingErr_OK != _errorCode) {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*setteamlineupfaile"));
        }
        else {
            // On success the team member scene is entered again, with a callback that enters the
            // main scene and registers its default view.
            _ATWCGBasicUIScene<WCGGUISceneTeamMember>.instance.EnterScene(delegate {
                _ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterScene();
                _ATWCGBasicUIScene<WCGGUISceneMain>.instance.regEnterDelegate(_ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterDefaultView);
            });
        }
    }

    /// <summary>
    /// 接收成员交换队伍信息
    /// </summary>
    public void receiveTeamMemberLineUpUpdate(long _uid, Common_Lineup _lineupInfo)
    {
        WCGSingleton<WCGTeamMemberMgr>.instance.refreshTeamMemberLineUpInfo(_uid, _lineupInfo);
    }

    /// <summary>
    /// A member's voice switches changed while teaming: the player's own are kept.
    /// </summary>
    public void receiveTeamMemberVoiceChg(long _uid, Common_VoiceSetting _voiceSetting)
    {
        // Settings for other members are ignored, and a null setting changes nothing. Only the
        // local player's speaker and microphone states are updated.
        if (_voiceSetting == null || _uid != WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID)
        {
            return;
        }
        WCGSingleton<WCGPlayerMgr>.instance.setPlayerSpeakerState(_voiceSetting.getIsSpeakerOn());
        WCGSingleton<WCGPlayerMgr>.instance.setPlayerMaicroState(_voiceSetting.getIsMicroOn());
    }
    #endregion

    #region 开始匹配

    /// <summary>
    /// 接收开始匹配
    /// </summary>
    public void receiveMatchBeginMsg()
    {
        // The team member scene is left first. If the match scene is already entered, its matching
        // view opens at once; otherwise the scene is entered and the view switch is registered to
        // run on entry.
        _ATWCGBasicUIScene<WCGGUISceneTeamMember>.instance.executeBackAction();
       
        if (_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneMatch>.instance.isEntered)
        {
            _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneMatch>.instance.enterView(EWCGSceneQualifyingViewType.MATCHING);
        }
        else {
            _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneMatch>.instance.enterScene();
            _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneMatch>.instance.regEnterDelegate(delegate {
                _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneMatch>.instance.enterView(EWCGSceneQualifyingViewType.MATCHING);
            });
        }
    }
    #endregion

    #region 匹配邀请
    
    /// <summary>
    /// 收到邀请
    /// </summary>
    public void receiveMatchInviteMsg(long _inviterUid, string _inviterName, long _dungeonId, int _teamPlayerNum)
    {
        // The translated template receives the inviter's name, UID and team size as format
        // arguments 0, 1 and 2. Refusing or agreeing replies with the inviter's UID and the
        // choice.
        WCGPMesMgr.instance.showTwoBtnMes(string.Format(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*jointeamtip"), _inviterName, _inviterUid, _teamPlayerNum), WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*refuse"), delegate
        {
            sendIsJoinMatchTeamMsg(_inviterUid, false);
        }, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*agree"), delegate
        {
            sendIsJoinMatchTeamMsg(_inviterUid, true);
        });
    }

    /// <summary>
    /// 响应匹配邀请
    /// </summary>
    void sendIsJoinMatchTeamMsg(long _uid, bool _isAgree)
    {
        // The reply names the inviter by UID, not by a team ID.
        WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_002_MatchOp.make_011_ReqJoinMatchTeam(_uid, _isAgree));
    }

    /// <summary>
    /// 响应匹配邀请回调
    /// </summary>
    public void receiveJoinMatchTeamMsgCallBack(EErrWCGPlayerMatchingErr _errorCode) {
        if ( (EErrWCGPlayerMatchingErr.ErrWCGPlayerMatchingErr_OK != _errorCode) ) {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*jointeamfaile"));
        }
    }
    #endregion

    #region 获取所有成员信息
    /// <summary>
    /// 获取所有成员信息
    /// </summary>
    public void sendReqMatchTeamInfo()
    {
        WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_002_MatchOp.make_014_ReqQueryMatchTeamInfo());
    }

    /// <summary>
    /// 收到队伍成员信息
    /// </summary>
    public void receiveMatchTeamInfoMsg(long _teamId, long _dungeonID, int _maxPlayerNum, List<ZALSALIO_MatchTeamMember> _members)
    {
        // The manager is updated before the scene is entered, so any window that reads it on show
        // already sees the new team.
        WCGSingleton<WCGTeamMemberMgr>.instance.refreshTeamMemberList(_teamId, _dungeonID, _maxPlayerNum, _members);
        _ATWCGBasicUIScene<WCGGUISceneTeamMember>.instance.EnterScene(delegate {
            _ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterScene();
            _ATWCGBasicUIScene<WCGGUISceneMain>.instance.regEnterDelegate(_ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterDefaultView);
        });
    }
    #endregion

    #region 开始匹配

    /// <summary>
    /// 开始匹配
    /// </summary>
    public void sendTeamStartMatch() {
        // Called from the team member window when this player leads and the ready count equals
        // MaxPlayerNum.
        WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_002_MatchOp.make_018_ReqTeamStartMatch(WCGSingleton<WCGTeamMemberMgr>.instance.TeamID));
    }

    /// <summary>
    /// 开始匹配回调
    /// </summary>
    public void receiveSendTeamStartMatchCallBack(EErrWCGPlayerMatchingErr _errorCode) {
        if (EErrWCGPlayerMatchingErr.ErrWCGPlayerMatchingErr_OK != _errorCode) {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*startmatchfaile"));
        }
    }
    #endregion

    #region 取消匹配

    /// <summary>
    /// 取消匹配通知
    /// </summary>
    public void receiveCanceledSearchingMsg(long _dungeonID, long _uid, string _name) {
        // Only a cancel by another player shows a tip and quits the match scene. This player's own
        // cancel is ignored here, and _dungeonID and _name are unused.
        if ( WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID != _uid ) {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*teamcanceledsearching"));
            _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneMatch>.instance.quitScene();
        }
    }
    #endregion

    #region 设置是否查找准备

    /// <summary>
    /// 设置是否查找准备
    /// </summary>
    public void sendTeamIsReady( bool _isReady ) {
        // The team member window uses this for both start (true) and cancel (false).
        WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_002_MatchOp.make_017_ReqSetTeamReady(WCGSingleton<WCGTeamMemberMgr>.instance.TeamID, _isReady)); 
    }

    /// <summary>
    /// 设置是否查找准备
    /// </summary>
    public void receiveSendTeamIsReadyCallBack(EErrWCGPlayerMatchingErr _errorCode) {
        if (EErrWCGPlayerMatchingErr.ErrWCGPlayerMatchingErr_OK != _errorCode) {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*setteamisreadyfaile"));
        }
    }

    /// <summary>
    /// 队伍成员设置是否查找准备
    /// </summary>
    public void receiveTeamMemberSetReady(long _uid, bool _isReady)
    {
        // The ready flag is stored by the manager under the member's UID.
        WCGSingleton<WCGTeamMemberMgr>.instance.refreshTeamMemberReadyState(_uid, _isReady);
    }
    #endregion

    #region 踢出队伍

    /// <summary>
    /// 踢出队伍
    /// </summary>
    public void sendTeamKickMemberMsg(long _kickMemberId) {
        // The member to kick is given by UID together with the current team ID.
        WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_002_MatchOp.make_019_RetTeamKickMember(WCGSingleton<WCGTeamMemberMgr>.instance.TeamID, _kickMemberId));
    }

    /// <summary>
    /// 踢出队伍
    /// </summary>
    public void receiveSendTeamKickMemberCallBack(EErrWCGPlayerMatchingErr _errorCode) {
        if (EErrWCGPlayerMatchingErr.ErrWCGPlayerMatchingErr_OK != _errorCode) {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*teamkickmemberfaile"));
        }
    }
    #endregion
}
