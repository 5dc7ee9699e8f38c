/*
 * Holds the client's single view of the player's current team: team ID, dungeon ID, size cap,
 * member records and a list of ready members' UIDs. Server updates arrive through
 * refreshTeamMemberList for a full list, and through the add, remove, lineup and ready methods for
 * single changes; each change then fires its own Action so UI code can redraw. The ready-UID list
 * must be updated in the same steps as the member records, because ReadyTeamMemberList returns it
 * directly rather than deriving it from IsReady. When the local player is removed, or
 * teamDisbanded is called, everything is cleared and onTeamDisbanded fires.
 */
using System;
using System.Collections.Generic;
using Common;



//------------------------
//队员信息管理
//------------------------
public class WCGTeamMemberMgr : WCGSingleton<WCGTeamMemberMgr>
{
    //队员列表更新
    public Action onTeamMemberListChg = null;
    //离开队伍
    public Action onLeaveTeam = null;
    //加入新队伍
    public Action onAddTeam = null;
    //队员阵容更新
    public Action onTeamMemberLineUpChg = null;
    //队员准备状态更新
    public Action onTeamMemberReadyStateChg = null;
    //队伍解散
    public Action onTeamDisbanded = null;

    /// <summary>
    /// Both lists are created here and never set to null afterwards, which clearAll and the other
    /// methods rely on.
    /// </summary>
    public WCGTeamMemberMgr()
    {
        _m_lTeamMemberList = new List<WCGTeamMemberInfo>();
        _m_lReadyTeamMemberUIDList = new List<long>();

        onTeamMemberListChg = null;
        onLeaveTeam = null;
        onAddTeam = null;
        onTeamMemberLineUpChg = null;
        onTeamMemberReadyStateChg = null;
        onTeamDisbanded = null;
    }

    private long _m_lTeamID = 0;//队伍编号
    private long _m_lDungeonId = 0;//地下城编号

    public long TeamID
    {
        get { return _m_lTeamID; }
    }

    public long DungeonID
    {
        get { return _m_lDungeonId; }
    }

    private int _m_iMaxPlayerNum = 0;//队伍最大人数

    public int MaxPlayerNum
    {
        get { return _m_iMaxPlayerNum; }
    }

    private List<WCGTeamMemberInfo> _m_lTeamMemberList = null;//队员列表

    public List<WCGTeamMemberInfo> TeamMemberList
    {
        get { return _m_lTeamMemberList; }
    }

    /// <summary>
    /// 队伍已准备的队员编号列表
    /// </summary>
    private List<long> _m_lReadyTeamMemberUIDList = null;

    public List<long> ReadyTeamMemberList
    {
        get { return _m_lReadyTeamMemberUIDList; }
    }

    /// <summary>
    /// 清理所有队伍信息
    /// </summary>
    public void clearAll()
    {
        _m_lTeamMemberList.Clear();
        _m_lReadyTeamMemberUIDList.Clear();
        _m_lTeamID = 0;
        _m_lDungeonId = 0;
        _m_iMaxPlayerNum = 0;
    }

    /// <summary>
    /// 刷新队伍队员列表
    /// </summary>
    public void refreshTeamMemberList(long _teamID, long _dungeonID, int _maxPlayerNum, List<ZALSALIO_MatchTeamMember> _members)
    {
        // Replaces the team wholesale. clearAll runs first, so the new IDs and cap are set even
        // when no members come in. With no members, though, the method returns before
        // onTeamMemberListChg fires.
        clearAll();
        _m_lTeamID = _teamID;
        _m_lDungeonId = _dungeonID;
        _m_iMaxPlayerNum = _maxPlayerNum;

        if (_members == null || _members.Count == 0) { return; }

        WCGTeamMemberInfo _temInfo = null;
        for (int n = 0; n < _members.Count; n++)
        {
            // The leader is the member whose UID equals the team ID; for example, team 1001 marks
            // the member with UID 1001 as leader.
            _temInfo = new WCGTeamMemberInfo(_members[n], (_teamID == _members[n].getUid()));
            if (_temInfo != null)
            {
                _m_lTeamMemberList.Add(_temInfo);
                if (_temInfo.IsReady)
                {
                    _m_lReadyTeamMemberUIDList.Add(_temInfo.UID);
                }
            }
        }
        if (onTeamMemberListChg != null)
        {
            onTeamMemberListChg();
        }
    }

    /// <summary>
    /// 离开队伍
    /// </summary>
    public void removeTeamMemberByUID(long _uid)
    {
        // The member is removed before the local-player check. When the local player is the one
        // leaving, the whole team is cleared and onTeamDisbanded fires instead of onLeaveTeam.
        _m_lTeamMemberList.RemoveAll((WCGTeamMemberInfo member) => { return member.UID == _uid; });


        if (_uid == WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID)
        {
            teamDisbanded();
            return;
        }
        if (_m_lReadyTeamMemberUIDList.Contains(_uid))
        {
            _m_lReadyTeamMemberUIDList.Remove(_uid);
        }

        if (onLeaveTeam != null)
        {
            onLeaveTeam();
        }
    }

    /// <summary>
    /// 加入队伍
    /// </summary>
    public void addTeamMember(ZALSALIO_MatchTeamMember _memberInfo)
    {
        if (_memberInfo == null) { return; }
        //如若队伍已经存在该玩家，移除该玩家队伍信息
        _m_lTeamMemberList.RemoveAll((WCGTeamMemberInfo member) => { return member.UID == _memberInfo.getUid(); });
        // The ready list is purged as well, so a re-added member is listed as ready only if the
        // new record says so.
        _m_lReadyTeamMemberUIDList.RemoveAll((long uid) => { return uid == _memberInfo.getUid(); });

        WCGTeamMemberInfo _temInfo = new WCGTeamMemberInfo(_memberInfo, (_m_lTeamID == _memberInfo.getUid()));
        if (_temInfo == null) { return; }
        _m_lTeamMemberList.Add(_temInfo);
        if (_temInfo.IsReady)
        {
            _m_lReadyTeamMemberUIDList.Add(_temInfo.UID);
        }

        if (onAddTeam != null)
        {
            onAddTeam();
        }
    }

    /// <summary>
    /// 刷新队伍队员阵容
    /// </summary>
    public void refreshTeamMemberLineUpInfo(long _uid, Common_Lineup _lineupInfo)
    {
        if (_lineupInfo == null) { return; }

        // An unknown UID changes nothing, yet onTeamMemberLineUpChg still fires.
        WCGTeamMemberInfo _member = _m_lTeamMemberList.Find(member => { return member.UID == _uid; });
        if (_member != null)
        {
            _member.refreshLineUpInfo(_lineupInfo);
        }

        if (onTeamMemberLineUpChg != null)
        {
            onTeamMemberLineUpChg();
        }
    }

    /// <summary>
    /// 刷新队伍队员（玩家）准备状态
    /// </summary>
    public void refreshTeamMemberReadyState(long _uid, bool _isReady)
    {
        WCGTeamMemberInfo _member = _m_lTeamMemberList.Find(member => { return member.UID == _uid; });
        if (_member != null)
        {
            _member.refreshReadyState(_isReady);
        }

        // The ready list is updated even when no member has this UID. The Contains checks keep
        // each UID in the list at most once.
        if (_isReady && !_m_lReadyTeamMemberUIDList.Contains(_uid))
        {
            _m_lReadyTeamMemberUIDList.Add(_uid);
        }
        else if(!_isReady && _m_lReadyTeamMemberUIDList.Contains(_uid))
        {
            _m_lReadyTeamMemberUIDList.Remove(_uid);
        }

        if (onTeamMemberReadyStateChg != null)
        {
            onTeamMemberReadyStateChg();
        }
    }

    /// <summary>
    /// 队伍解散
    /// </summary>
    public void teamDisbanded()
    {
        clearAll();
        if (onTeamDisbanded != null)
        {
            onTeamDisbanded();
        }
    }

    /// <summary>
    /// Returns null when no member has the UID.
    /// </summary>
    public WCGTeamMemberInfo getTeamMemberInfoByUID(long _uid)
    {
        return _m_lTeamMemberList.Find(member => { return member.UID == _uid; });
    }
}
