/*
 * Tracks the two sides of a match during the confirm phase. WCGMatchCampPlayerData turns either of
 * two server player-list shapes into a camp, flags whether it holds the local player and puts that
 * player first. WCGMatchMgr builds both camps in OnMatchConfirmInfoUpdate, which has to run before
 * the other server handlers, because ready, lineup and edit-state updates return early while
 * either camp is null. Those handlers change member state, keep a ready counter and a local-ready
 * flag, and notify the UI through public callbacks.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ZALSALIO.p002_MatchOp;

/// <summary>
/// 匹配单方阵营数据
/// </summary>
public class WCGMatchCampPlayerData
{
    #region Init

    /// <summary>
    /// Null entries are skipped. The first member whose uid matches the local player marks the camp
    /// as self and is inserted at index 0, while the others keep server order; e.g. [B, self, C]
    /// becomes [self, B, C].
    /// </summary>
    public WCGMatchCampPlayerData(List<Common.ZALSALIO_MatchPlayerInfo> _dataList)
    {
        playerList.Clear();
        Common.ZALSALIO_MatchPlayerInfo playerInfo = null;
        WCGTeamMemberInfo player = null;
        for (int i = 0; i < _dataList.Count; ++i)
        {
            playerInfo = _dataList[i];
            if (playerInfo == null)
            {
                continue;
            }
            player = new WCGTeamMemberInfo(playerInfo);
            if (isSelfCamp == false && player.UID == WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID)
            {
                isSelfCamp = true;
                selfPlayer = player;
                playerList.Insert(0, player);
            }
            else
            {
                playerList.Add(player);
            }
        }
    }

    /// <summary>
    /// Same rules as the other constructor, fed from room user entries.
    /// </summary>
    public WCGMatchCampPlayerData(List<ZALSALIO_002_010_NormalRoomUserInfo> campUsers)
    {
        playerList.Clear();
        ZALSALIO_002_010_NormalRoomUserInfo campUser = null;
        WCGTeamMemberInfo player = null;
        for (int i = 0; i < campUsers.Count; ++i)
        {
            campUser= campUsers[i];
            if (campUser == null)
            {
                continue;
            }
            player = new WCGTeamMemberInfo(campUser);
            if (isSelfCamp == false && player.UID == WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID)
            {
                isSelfCamp = true;
                selfPlayer = player;
                playerList.Insert(0, player);
            }
            else
            {
                playerList.Add(player);
            }
        }
    }
    #endregion



    /// <summary>
    /// A linear search; returns null when the uid is not in this camp.
    /// </summary>
    public WCGTeamMemberInfo getPlayer(long _uid)
    {
        for (int i = 0; i < playerList.Count; i++)
        {
            if (playerList[i].UID == _uid)
            {
                return playerList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Counts members whose IsReady flag is set; the manager uses this to rebuild its ready total.
    /// </summary>
    public int getReadyCount()
    {
        int readyCount = 0;
        for (int i = 0; i < playerList.Count; ++i)
        {
            if (playerList[i].IsReady)
            {
                ++readyCount;
            }
        }
        return readyCount;
    }

    #region Data

    /// <summary>
    /// 是否本方队伍
    /// </summary>
    public bool isSelfCamp;
    /// <summary>
    /// 成员列表
    /// </summary>
    public List<WCGTeamMemberInfo> playerList = new List<WCGTeamMemberInfo>();
    /// <summary>
    /// 自己
    /// </summary>
    public WCGTeamMemberInfo selfPlayer;
    #endregion
}

public class WCGMatchMgr : WCGSingleton<WCGMatchMgr>
{
    #region Events

    /// <summary>
    /// 参赛选手数据有变化时，调用此方法
    /// </summary>
    public Action<WCGTeamMemberInfo> onMatchPlayerInfoChg;

    /// <summary>
    /// 别人的编辑队伍状态/别人的编辑队伍修改状态
    /// </summary>
    public Action<WCGTeamMemberInfo> onLineupChg;

    /// <summary>
    /// A player's voice switches changed.
    /// </summary>
    public Action<WCGTeamMemberInfo> onVoiceChg;

    /// <summary>
    /// A teammate took a card in the random cards mode (the uid).
    /// </summary>
    public Action<long> onMemberCardsChange;

    #endregion

    #region Properties

    public WCGMatchCampPlayerData selfCamp
    {
        get
        {
            return _m_dSelfCamp;
        }
    }

    public WCGMatchCampPlayerData enemyCamp
    {
        get
        {
            return _m_dEnemyCamp;
        }
    }

    public int IsReadyNum
    {
        get
        {
            return _m_iIsReadyNum;
        }
    }

    public long LeftTime
    {
        get
        {
            return _m_lLeftTime;
        }
    }

    public bool IsSelfReady
    {
        get
        {
            return _m_bIsSelfReady;
        }
    }
    #endregion

    /// <summary>
    /// The dungeon being matched for (the one the player's team chose).
    /// </summary>
    public WCGDungeonRefObj dungeonRefObj
    {
        // Follows whatever DungeonID the team manager holds at the time of each read.
        get { return WCGSingleton<WCGRefCoreMgr>.instance.dungeonMap.getRef(WCGSingleton<WCGTeamMemberMgr>.instance.DungeonID); }
    }

    public WCGMapRefObj mapRefObj
    {
        get
        {
            WCGDungeonRefObj dungeon = dungeonRefObj;
            // A missing dungeon yields null instead of a map lookup.
            return dungeon == null ? null : WCGSingleton<WCGRefCoreMgr>.instance.mapMap.getRef(dungeon.mapId);
        }
    }

    /// <summary>
    /// The voice room of the player's side: the team's id, or the player's own uid alone.
    /// </summary>
    public string groupId
    {
        get
        {
            long teamId = WCGSingleton<WCGTeamMemberMgr>.instance.TeamID;
            // A team id of 0 means no team, so the uid is used instead; e.g. TeamID 0 and uid 42
            // give "42".
            return (teamId != 0 ? teamId : WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID).ToString();
        }
    }

    /// <summary>
    /// The name of a matched player of either side (empty when unknown).
    /// </summary>
    public string getPlayerName(long _uid)
    {
        WCGTeamMemberInfo player = _getPlayer(_uid);
        return player == null ? string.Empty : player.Name;
    }

    private WCGTeamMemberInfo _getPlayer(long _uid)
    {
        // The self camp is searched first, so a uid present in both camps resolves to the teammate
        // entry; either camp may still be null here.
        WCGTeamMemberInfo player = _m_dSelfCamp == null ? null : _m_dSelfCamp.getPlayer(_uid);
        if (player == null && _m_dEnemyCamp != null)
        {
            player = _m_dEnemyCamp.getPlayer(_uid);
        }
        return player;
    }

    internal void OnPlayerVoiceChg(long _uid, Common.Common_VoiceSetting _voiceSetting)
    {
        WCGTeamMemberInfo player = _getPlayer(_uid);
        if (player == null)
        {
            return;
        }
        // Only the local player's setting is copied to the player manager; for anyone else, only
        // the callback fires.
        if (_uid == WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID && _voiceSetting != null)
        {
            WCGSingleton<WCGPlayerMgr>.instance.setPlayerSpeakerState(_voiceSetting.getIsSpeakerOn());
            WCGSingleton<WCGPlayerMgr>.instance.setPlayerMaicroState(_voiceSetting.getIsMicroOn());
        }
        if (onVoiceChg != null)
        {
            onVoiceChg(player);
        }
    }

    /// <summary>
    /// A teammate took a card in the random cards mode: it joins that member's lineup.
    /// </summary>
    internal void AddMemberCardByRandomCardsSelect(long _uid, Common.Common_ActorInfo _actorInfo)
    {
        // Only members of the player's own camp are looked up; an unknown uid, a missing lineup or
        // a null actor ends the call with no callback.
        WCGTeamMemberInfo player = _m_dSelfCamp == null ? null : _m_dSelfCamp.getPlayer(_uid);
        if (player == null || player.LineUpInfo == null || _actorInfo == null)
        {
            return;
        }
        WCGTeamMemberLineUpActorInfo actor = new WCGTeamMemberLineUpActorInfo(_actorInfo);
        // Actors whose table entry is a HERO go to HeroList; all others, including those with no
        // table entry, go to ActorList.
        List<WCGTeamMemberLineUpActorInfo> list = actor.ActorRefObj != null && actor.ActorRefObj.actor_type == EWCGActorType.HERO
            ? player.LineUpInfo.HeroList : player.LineUpInfo.ActorList;
        if (list != null)
        {
            list.Add(actor);
        }
        // The callback fires even when the chosen list was null and nothing was added.
        if (onMemberCardsChange != null)
        {
            onMemberCardsChange(_uid);
        }
    }

    #region IsLineUp
    /// <summary>
    /// 是否已经排兵布阵
    /// </summary>
    public bool IsLineUpInfoLegal()
    {
        // Returns false until match data holds the local player with a lineup; after that, the
        // lineup's own IsLegal decides.
        if (_m_dSelfCamp == null || _m_dSelfCamp.selfPlayer == null || _m_dSelfCamp.selfPlayer.LineUpInfo == null)
        {
            return false;
        }
        return _m_dSelfCamp.selfPlayer.LineUpInfo.IsLegal();
    }
    #endregion
    #region N_GS to Client

    // 其他玩家点击确认准备
    internal void OnPlayerConfirmed(long _uid)
    {
        if (_m_dSelfCamp == null || _m_dEnemyCamp == null)
        {
            return;
        }
        // isLineUp marks a teammate: it becomes true only when the uid is found in the self camp.
        bool isLineUp = false;
        tempPlayer = _m_dSelfCamp.getPlayer(_uid);
        if (tempPlayer == null)
        {
            tempPlayer = _m_dEnemyCamp.getPlayer(_uid);
        }
        else
        {
            isLineUp = true;
        }
        if (tempPlayer == null)
        {
            return;
        }
        tempPlayer.refreshReadyState(true);
        // The counter rises with every confirmation received; OnMatchConfirmInfoUpdate later
        // rebuilds it from the IsReady flags.
        ++_m_iIsReadyNum;
        if (tempPlayer.UID == WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID)
        {
            _m_bIsSelfReady = true;
        }
        if (onMatchPlayerInfoChg != null)
        {
            onMatchPlayerInfoChg(tempPlayer);
        }
        // Teammates' confirmations reach the lineup view only while the local player is not yet
        // ready; the local player's own confirmation sets the flag first, so it never triggers
        // this.
        if (_m_bIsSelfReady == false && isLineUp && onLineupChg != null)
        {
            onLineupChg(tempPlayer);
        }
    }
    //有玩家修改了布阵数据
    internal void OnPlayerLineupChg(long _uid, Common.Common_Lineup _lineupInfo)
    {
        if (_m_dSelfCamp == null || _m_dEnemyCamp == null)
        {
            return;
        }
        bool isLineUp = false;
        tempPlayer = _m_dSelfCamp.getPlayer(_uid);
        if (tempPlayer == null)
        {
            tempPlayer = _m_dEnemyCamp.getPlayer(_uid);
        }
        else
        {
            isLineUp = true;
        }
        if (tempPlayer == null)
        {
            return;
        }

        // The lineup is applied to members of either camp, but only other teammates trigger
        // onLineupChg.
        tempPlayer.refreshLineUpInfo(_lineupInfo);
        if (onMatchPlayerInfoChg != null)
        {
            onMatchPlayerInfoChg(tempPlayer);
        }
        if (_uid != WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID && isLineUp && onLineupChg != null)
        {
            onLineupChg(tempPlayer);
        }
    }
    //是否在阵型编辑状态的情况
    internal void OnPlayerEditorLineupStateChg(long _uid, bool _isEditor)
    {
        if (_m_dSelfCamp == null || _m_dEnemyCamp == null)
        {
            return;
        }
        // Edit state is tracked for the player's own camp only; enemy uids return here.
        tempPlayer = _m_dSelfCamp.getPlayer(_uid);
        if (tempPlayer == null)
        {
            return;
        }

        tempPlayer.refreshEditorLineupInfoState(_isEditor);
        if (_uid != WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID && onLineupChg != null)
        {
            onLineupChg(tempPlayer);
        }
    }
    // 更新总队伍数据（同步准备的数量）
    internal void OnMatchConfirmInfoUpdate(ZALSALIO_002_020_OnMatchConfirmInfoUpdate _msg)
    {
        // Rebuilds everything from the message: the ready count restarts at 0, and the deadline
        // becomes seconds on Time.realtimeSinceStartup; e.g. an expired value of 30000 at 120.7 s
        // of runtime gives 30 + 120 = 150.
        _m_iIsReadyNum = 0;
        //转换服务器时间到客户端世界
        _m_lLeftTime = _msg.getExpiredTime()/1000 + (long)Time.realtimeSinceStartup;
        
        // Each list becomes the self camp if it holds the local player and the enemy camp
        // otherwise; if neither does, the second list ends up as the enemy camp and _m_dSelfCamp
        // keeps its previous value.
        WCGMatchCampPlayerData data = new WCGMatchCampPlayerData(_msg.getPlayerListA());
        if (data.isSelfCamp)
        {
            _m_dSelfCamp = data;
        }
        else
        {
            _m_dEnemyCamp = data;
        }
        data = new WCGMatchCampPlayerData(_msg.getPlayerListB());
        if (data.isSelfCamp)
        {
            _m_dSelfCamp = data;
        }
        else
        {
            _m_dEnemyCamp = data;
        }
        // Both camps have to exist and be non-empty before the ready state is read; otherwise the
        // ready count stays 0 and the self-ready flag keeps its previous value.
        if (_m_dSelfCamp == null || _m_dEnemyCamp == null)
        {
            Debug.LogError("出错了，_m_dSelfCamp == null || _m_dEnemyCamp == null");
            return;
        }
        if(_m_dSelfCamp.playerList.Count == 0 || _m_dEnemyCamp.playerList.Count == 0)
        {
            Debug.LogError("出错了，_m_dSelfCamp.playerList.Count == 0 || _m_dEnemyCamp.playerList.Count == 0");
            return;
        }
        // The local-ready flag and the ready total are recomputed from the members' IsReady flags,
        // replacing anything OnPlayerConfirmed counted.
        _m_bIsSelfReady = _m_dSelfCamp.selfPlayer != null && _m_dSelfCamp.selfPlayer.IsReady;
        _m_iIsReadyNum += _m_dSelfCamp.getReadyCount();
        _m_iIsReadyNum += _m_dEnemyCamp.getReadyCount();
    }
    #endregion

    #region Data
    /// <summary>
    /// 自己的队伍
    /// </summary>
    private WCGMatchCampPlayerData _m_dSelfCamp;
    /// <summary>
    /// 对方的队伍
    /// </summary>
    private WCGMatchCampPlayerData _m_dEnemyCamp;
    /// <summary>
    /// 已准备数
    /// </summary>
    private int _m_iIsReadyNum;
    /// <summary>
    /// 超时时间（以客户端运行时间为准，单位秒）
    /// </summary>
    private long _m_lLeftTime;
    /// <summary>
    /// 自己是否已经点击准备
    /// </summary>
    private bool _m_bIsSelfReady;
    /// <summary>
    /// 临时对象,作为函数的参数使用
    /// </summary>
    private WCGTeamMemberInfo tempPlayer;
    #endregion
}
