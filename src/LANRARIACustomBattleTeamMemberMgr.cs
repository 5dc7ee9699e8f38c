/*
 * Keeps the client's state of a custom battle room and reports each change through Action
 * callbacks, each invoked only when set. refreshCustomBattleRoomInfo rebuilds everything from the
 * full list of slot groups: group infos, ready slot ids, host id, the player's own slot and one
 * camp per group. The per-event methods (join, leave, ready, host, swap, lineup, robot, online,
 * edit) then patch single slots found by slot id or by uid. Several of them also send the lineup
 * list of the player's own group when the changed slot holds another member of that group.
 * clearAll resets the state at the start of each full refresh and on disband.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Common;


public class WCGCustomBattleTeamMemberMgr : WCGSingleton<WCGCustomBattleTeamMemberMgr>
{

    /// <summary>
    /// Every callback defaults to null and is checked before each call, so a method runs the same
    /// with or without listeners.
    /// </summary>
    public Action onCustomRoomInfoChg = null;
    public Action onMemberLeaveRoom = null;
    public Action onMemberAddRoom = null;
    public Action onMemberLineupChg = null;
    public Action<WCGTeamMemberInfo> onMemberReadyStateChg = null;
    public Action onMemberLeaderStateChg = null;
    public Action onRoomDisbanded = null;
    public Action onExchangeSlot = null;
    public Action onChangeRobotSetting = null;
    public Action onTeamMembetOnlineStateChg = null;
    public Action<long> onStartBattleCountdownTimeChg = null;
    //更新阵容显示信息
    public Action<List<WCGTeamMemberInfo>> onTeamMemberLineupInfoChg = null;
    //房主ID
    private long _m_lHostID = 0;
    //队伍组数
    private int _m_iGroupAmount = 0;
    //队伍队数
    private int _m_iTeamAmount = 0;
    //已准备人数
    private int _m_iReadyAmount = 0;
    //副本ID 某一章多个副本就可以根据副本ID区分了
    private long _m_lDungeonId = 0;
    //队伍ID
    private long _m_lTeamId = 0;
    //队伍中玩家总数
    private int _m_iPlayerAmount = 0;
    //自定义战斗房间信息
    private List<LANRARIACustomBattleGroupInfo> _m_lGroupList;
    //已准备槽位Id列表
    private List<int> _m_lReadySlotIdList;
    // 开始开战的倒计时间
    private long _m_lStartBattleCountdownTime = 0;
    //玩家自己身份验证信息
    private LANRARIACustomBattleSlotInfo _m_wSelfSlotInfo = null;

    /// <summary>
    /// The group and ready lists are allocated here and only cleared afterwards, so lookups never
    /// meet a null list. The camp list and the audience group are set where they are declared.
    /// </summary>
    public WCGCustomBattleTeamMemberMgr()
    {
        _m_lGroupList = new List<LANRARIACustomBattleGroupInfo>();
        _m_lReadySlotIdList = new List<int>();
    }
    //房主ID
    public long HostID
    {
        get
        {
            return _m_lHostID;
        }
    }
    //队伍组数
    public int GroupAmount
    {
        get
        {
            return _m_iGroupAmount;
        }
    }
    //队伍队数
    public int TeamAmount
    {
        get
        {
            return _m_iTeamAmount;
        }
    }
    //已准备人数
    public int ReadyAmount
    {
        get
        {
            return _m_iReadyAmount;
        }
    }

    //队伍中玩家总数
    public int PlayerAmount
    {
        get
        {
            return _m_iPlayerAmount;
        }
    }

    //副本ID 某一章多个副本就可以根据副本ID区分了
    public long DungeonId
    {
        get
        {
            return _m_lDungeonId;
        }
    }

    //队伍ID
    public long TeamID
    {
        get
        {
            return _m_lTeamId;
        }
    }

    //开始战斗的倒计时间
    public long StartCountdownTiem
    {
        // An absolute time on the realtimeSinceStartup scale in whole seconds, set by
        // startBattleCountdownTime; clearAll does not reset it.
        get { return _m_lStartBattleCountdownTime; }
    }


    //组槽列表信息
    public List<LANRARIACustomBattleGroupInfo> GroupInfoList
    {
        get { return _m_lGroupList; }
    }

    //玩家自己身份验证信息
    public LANRARIACustomBattleSlotInfo SelfSlotInfo
    {
        get
        {
            return _m_wSelfSlotInfo;
        }
    }

    /// <summary>
    /// 清除数据
    /// </summary>
    public void clearAll()
    {
        _m_lGroupList.Clear();
        _m_lReadySlotIdList.Clear();
        _m_lHostID = 0;
        _m_iGroupAmount = 0;
        _m_iTeamAmount = 0;
        _m_iReadyAmount = 0;
        _m_lDungeonId = 0;
        _m_lTeamId = 0;
        _m_iPlayerAmount = 0;
        _m_wSelfSlotInfo = null;
        // The audience is replaced with a fresh empty camp of id -1. isCanOB and the countdown
        // time are left as they were.
        _m_lCampList.Clear();
        _m_cAudienceGroup = new WCGCustomBattleCampInfo(-1);
    }
    /// <summary>
    /// 刷新当前队伍所有队员的信息
    /// </summary>
    public void refreshCustomBattleRoomInfo(List<ZALSALIO_CustomSlotGroup> _groups, long _teamId, long _dungeonId)
    {
        // clearAll runs first, so a null group list leaves an empty room with team and dungeon ids
        // 0 and fires no callback.
        clearAll();
        if (_groups == null)
        {
            return;
        }

        _m_lTeamId = _teamId;
        _m_lDungeonId = _dungeonId;
        LANRARIACustomBattleGroupInfo groupInfo = null;
        LANRARIACustomBattleSlotInfo slotInfo = null;
        //刷新玩家信息
        for (int i = 0; i < _groups.Count; i++)
        {
            // The group id is the loop index, so each group's GroupId equals its position in
            // _m_lGroupList; getTeamMemberLineupInfoList indexes the list by it.
            groupInfo = new LANRARIACustomBattleGroupInfo(i, _groups[i]);
            _m_lGroupList.Add(groupInfo);

            if (groupInfo.SlotList == null)
            {
                continue;
            }

            for (int j = 0; j < groupInfo.SlotList.Count; j++)
            {
                slotInfo = groupInfo.SlotList[j];
                if (slotInfo != null && slotInfo.IsHasPlayer == true && slotInfo.TeamMemberInfo != null)
                {
                    
                    // If several seated members are flagged as leader, the last one found becomes
                    // the host.
                    if (slotInfo.TeamMemberInfo.IsTeamLeader)
                    {
                        _m_lHostID = slotInfo.TeamMemberInfo.UID;
                    }

                    // The Contains check keeps the ids distinct, so ReadyAmount counts ready slots
                    // once each.
                    if (slotInfo.TeamMemberInfo.IsReady &&!_m_lReadySlotIdList.Contains(slotInfo.SlotId))
                    {
                        _m_lReadySlotIdList.Add(slotInfo.SlotId);
                    }

                    if (slotInfo.TeamMemberInfo.UID == WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID)
                    {
                        _m_wSelfSlotInfo = slotInfo;
                    }
                }
            }
        }
        // Each group plays as one camp.
        for (int i = 0; i < _m_lGroupList.Count; i++)
        {
            // Camps are built after all groups, one per group with the same group id, and are
            // given that group's slot infos.
            WCGCustomBattleCampInfo camp = new WCGCustomBattleCampInfo(_m_lGroupList[i].groupId);
            for (int j = 0; _m_lGroupList[i].SlotList != null && j < _m_lGroupList[i].SlotList.Count; j++)
            {
                camp.addSlotInfo(_m_lGroupList[i].SlotList[j]);
            }
            _m_lCampList.Add(camp);
        }
        //刷新Dimension
        _m_iGroupAmount = _m_lGroupList.Count;
        // The team size is the first group's slot count, and PlayerAmount counts slots, not seated
        // players. For example, 2 groups of 3 slots give 6. If the first group has no slot list,
        // TeamAmount stays 0 and so does PlayerAmount.
        if (_groups.Count > 0 && _groups[0] != null && _m_lGroupList[0].SlotList != null)
        {
            _m_iTeamAmount = _m_lGroupList[0].SlotList.Count;
        }
        _m_iPlayerAmount = _m_iGroupAmount * _m_iTeamAmount;
        _m_iReadyAmount = _m_lReadySlotIdList.Count;
        if (onCustomRoomInfoChg != null)
        {
            onCustomRoomInfoChg();
        }
    }
    /// <summary>
    /// 玩家离开队伍后相关处理
    /// </summary>
    public void removeMemberBySlotID(int _slotID)
    {
        // The id leaves the ready list before any lookup, so even a slot id not found in the room
        // is dropped from it.
        if (_m_lReadySlotIdList.Contains(_slotID))
        {
            _m_lReadySlotIdList.Remove(_slotID);
        }
        _m_iReadyAmount = _m_lReadySlotIdList.Count;
        LANRARIACustomBattleGroupInfo group = null;
        LANRARIACustomBattleSlotInfo slotInfo = null;
        for (int i = 0; i < _m_lGroupList.Count; i++)
        {
            group = _m_lGroupList[i];
            // The loop stops at the first group that holds the slot id; if none does, slotInfo
            // ends null and nothing below fires.
            slotInfo = group.SlotList.Find(item => { return item.SlotId == _slotID; });
            if (slotInfo != null)
            {
                break;
            }
        }
        //判断要退出的是否是自己，如果是自己则解散队伍即相关队伍数据
        if (_m_wSelfSlotInfo != null && _m_wSelfSlotInfo.SlotId == _slotID)
        {
            _m_wSelfSlotInfo = null;
        }

        // The member's uid is still on the slot here because the slot has not been emptied yet. If
        // the leaver is the player, the whole room is cleared and onRoomDisbanded fires instead of
        // onMemberLeaveRoom.
        if (slotInfo != null && slotInfo.TeamMemberInfo != null && slotInfo.TeamMemberInfo.UID == WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID)
        {
            roomDisbanded();
        }
        //他人离开队伍
        else if (slotInfo != null)
        {
            bool isOtherHasPlayer = false;
            // Computed before the slot is emptied, because emptying resets IsHasPlayer and drops
            // the member info that this test reads.
            if (slotInfo != null && slotInfo.IsHasPlayer && slotInfo.TeamMemberInfo != null && _m_wSelfSlotInfo != null && slotInfo.GroupId == _m_wSelfSlotInfo.GroupId)
            {
                isOtherHasPlayer = true;
            }

            // A null slot message empties the slot.
            slotInfo.refreshTeamMemberInfo(null);
            if (onMemberLeaveRoom != null)
            {
                onMemberLeaveRoom();
            }

            // 自己并队里通知玩家阵容信息是否同步
            if (onTeamMemberLineupInfoChg != null && isOtherHasPlayer)
            {
                // The list is built after the slot was emptied, so the leaver is not in it.
                onTeamMemberLineupInfoChg(getTeamMemberLineupInfoList());
            }
        }
    }
    /// <summary>
    /// 有其他玩家加入
    /// </summary>
    public void addMember(ZALSALIO_CustomRoomSlot _slotInfo)
    {
        if (_slotInfo == null)
        {
            return;
        }
        // Only an existing slot is updated; for an unknown slot id the state is unchanged, but
        // onMemberAddRoom still fires.
        LANRARIACustomBattleSlotInfo slotInfo = getSlotInfoBySlotID(_slotInfo.getSlotId());
        if (slotInfo != null)
        {
            slotInfo.refreshTeamMemberInfo(_slotInfo);

            // A ready newcomer's slot id is added here; this path never removes an id.
            if (slotInfo.IsHasPlayer && slotInfo.TeamMemberInfo != null && slotInfo.TeamMemberInfo.IsReady &&!_m_lReadySlotIdList.Contains(slotInfo.SlotId))
            {
                _m_lReadySlotIdList.Add(slotInfo.SlotId);
            }
        }

        if (slotInfo != null && slotInfo.TeamMemberInfo != null && slotInfo.TeamMemberInfo.UID == WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID)
        {
            _m_wSelfSlotInfo = slotInfo;
        }
        
        _m_iReadyAmount = _m_lReadySlotIdList.Count;
       
        if (onMemberAddRoom != null)
        {
            onMemberAddRoom();
        }

        bool isOtherHasPlayer = false;
        // The lineup list is sent only for another member joining the player's own group, never
        // for the player's own join.
        if (slotInfo !=null && slotInfo.IsHasPlayer && slotInfo.TeamMemberInfo !=null && slotInfo.TeamMemberInfo.UID != WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID && _m_wSelfSlotInfo !=null && slotInfo.GroupId == _m_wSelfSlotInfo.GroupId)
        {
            isOtherHasPlayer = true;
        }
        if (onTeamMemberLineupInfoChg != null && isOtherHasPlayer)
        {
            onTeamMemberLineupInfoChg(getTeamMemberLineupInfoList());
        }
    }

    /// <summary>
    /// 更新所有玩家阵容信息
    /// </summary>
    public void refreshTeamMemberLineUpInfo(long _uid, Common_Lineup _lineupInfo)
    {
        // Only seated slots with member info match a uid; see getSlotInfoByUID.
        LANRARIACustomBattleSlotInfo slotInfo = getSlotInfoByUID(_uid);
        if (slotInfo != null && slotInfo.TeamMemberInfo != null)
        {
            slotInfo.TeamMemberInfo.refreshLineUpInfo(_lineupInfo);
        }

        // For the player's own uid the self slot becomes the lookup result, which is null if that
        // uid is not seated.
        if (WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID == _uid)
        {
            _m_wSelfSlotInfo = slotInfo;
        }
        // Fires whether or not a slot was found for the uid.
        if (onMemberLineupChg != null)
        {
            onMemberLineupChg();
        }

        bool isOtherHasPlayer = false;
        if (slotInfo != null && slotInfo.IsHasPlayer && slotInfo.TeamMemberInfo != null && slotInfo.TeamMemberInfo.UID != WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID && _m_wSelfSlotInfo != null 
            && slotInfo.GroupId == _m_wSelfSlotInfo.GroupId)
        {
            isOtherHasPlayer = true;
        }

        // 自己并队里通知玩家阵容信息是否同步
        if (onTeamMemberLineupInfoChg != null && isOtherHasPlayer)
        {
            onTeamMemberLineupInfoChg(getTeamMemberLineupInfoList());
        }

    }
    /// <summary>
    /// 刷新队员准备状态
    /// </summary>
    public void refreshTeamMembeReadyState(long _uid, bool _isReady)
    {
        LANRARIACustomBattleSlotInfo slotInfo = getSlotInfoByUID(_uid);
        if (slotInfo == null)
        {
            return;
        }
        if (slotInfo != null && slotInfo.TeamMemberInfo != null)
        {
            slotInfo.TeamMemberInfo.refreshReadyState(_isReady);
        }
        // An id is added only when absent and removed only when present, so repeated messages with
        // the same state leave the list unchanged.
        if (_isReady && !_m_lReadySlotIdList.Contains(slotInfo.SlotId))
        {
            _m_lReadySlotIdList.Add(slotInfo.SlotId);
        }
        else if (!_isReady && _m_lReadySlotIdList.Contains(slotInfo.SlotId))
        {
            _m_lReadySlotIdList.Remove(slotInfo.SlotId);
        }
        _m_iReadyAmount = _m_lReadySlotIdList.Count;
        if (WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID == _uid)
        {
            _m_wSelfSlotInfo = slotInfo;
        }
        if (onMemberReadyStateChg != null)
        {
            // Passes the slot's member info, which can be null.
            onMemberReadyStateChg(slotInfo.TeamMemberInfo);
        }
    }
    /// <summary>
    /// 刷新队长状态
    /// </summary>
    public void refreshTeamMemberHostState(long _uid)
    {
        // A host message for the current host changes nothing and fires no callback.
        if (_m_lHostID == _uid)
        {
            return;
        }
        // The old host loses the leader flag before the new one gets it. The host id is then
        // updated even if the new uid is not seated.
        LANRARIACustomBattleSlotInfo oldHostSlotInfo = getSlotInfoByUID(_m_lHostID);
        if (oldHostSlotInfo != null && oldHostSlotInfo.TeamMemberInfo != null)
        {
            oldHostSlotInfo.TeamMemberInfo.refreshTeamLeaderState(false);
        }
        _m_lHostID = _uid;

        LANRARIACustomBattleSlotInfo slotInfo = getSlotInfoByUID(_uid);
        if (slotInfo != null && slotInfo.TeamMemberInfo != null)
        {
            slotInfo.TeamMemberInfo.refreshTeamLeaderState(true);
        }

        if (WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID == _uid)
        {
            _m_wSelfSlotInfo = slotInfo;
        }
        if (onMemberLeaderStateChg != null)
        {
            onMemberLeaderStateChg();
        }

        bool isOtherHasPlayer = false;
        if (slotInfo != null && slotInfo.IsHasPlayer && slotInfo.TeamMemberInfo != null && slotInfo.TeamMemberInfo.UID != WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID
            && _m_wSelfSlotInfo != null && slotInfo.GroupId == _m_wSelfSlotInfo.GroupId)
        {
            isOtherHasPlayer = true;
        }

        // 自己并队里通知玩家阵容信息是否同步
        if (onTeamMemberLineupInfoChg != null && isOtherHasPlayer)
        {
            onTeamMemberLineupInfoChg(getTeamMemberLineupInfoList());
        }
    }

    /// <summary>
    /// 交换组与组 队与队 位置
    /// </summary>
    public void refreshTeamMemberSlot(int _slotId1, int _slotId2)
    {
        // Ready ids move only when exactly one of the two slots is ready; if both or neither are,
        // the list is already right after the swap. For example, ready {3} with slots 3 and 5
        // swapped becomes {5}.
        if (_m_lReadySlotIdList.Contains(_slotId1) && !_m_lReadySlotIdList.Contains(_slotId2))
        {
            _m_lReadySlotIdList.Remove(_slotId1);
            _m_lReadySlotIdList.Add(_slotId2);
        }
        else if (!_m_lReadySlotIdList.Contains(_slotId1) && _m_lReadySlotIdList.Contains(_slotId2))
        {
            _m_lReadySlotIdList.Remove(_slotId2);
            _m_lReadySlotIdList.Add(_slotId1);
        }
        LANRARIACustomBattleSlotInfo slotInfo1 = getSlotInfoBySlotID(_slotId1);
        LANRARIACustomBattleSlotInfo slotInfo2 = getSlotInfoBySlotID(_slotId2);
        // The ready list has already changed even when either slot id is missing and the method
        // returns here.
        if (slotInfo1 == null || slotInfo2 == null)
        {
            return;
        }

        bool isGroupExchg = false;
        if (slotInfo1.GroupId != slotInfo2.GroupId)
        {
            isGroupExchg = true;
        }

        // Only the occupancy flag and the member reference swap; slot ids and group ids stay with
        // the slots. A player moved into another group therefore takes that slot's GroupId.
        bool o_HasPlayer = slotInfo1.IsHasPlayer;
        WCGTeamMemberInfo o_MemberInfo = slotInfo1.TeamMemberInfo;
        slotInfo1.refreshTeamMemberInfo(slotInfo2.IsHasPlayer, slotInfo2.TeamMemberInfo);
        slotInfo2.refreshTeamMemberInfo(o_HasPlayer, o_MemberInfo);

        // The self slot is pointed at whichever slot now holds the player.
        if (slotInfo1 != null && slotInfo1.TeamMemberInfo != null && slotInfo1.TeamMemberInfo.UID == WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID)
        {
            _m_wSelfSlotInfo = slotInfo1;
        }
        else if (slotInfo2 != null && slotInfo2.TeamMemberInfo != null && slotInfo2.TeamMemberInfo.UID == WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID)
        {
            _m_wSelfSlotInfo = slotInfo2;
        }

        if (onExchangeSlot != null)
        {
            onExchangeSlot();
        }

        // 自己并队里通知玩家阵容信息是否同步
        if (onTeamMemberLineupInfoChg != null && isGroupExchg)
        {
            onTeamMemberLineupInfoChg(getTeamMemberLineupInfoList());
        }
    }

    /// <summary>
    /// 刷新陪练设定
    /// </summary>
    public void refreshRobotSetting(int _slotId, long _raceId, EWCGDifficulty _type)
    {
        // Looked up by slot id, not uid; the callback fires even when no slot matches.
        LANRARIACustomBattleSlotInfo slotInfo = getSlotInfoBySlotID(_slotId);
        if (slotInfo != null && slotInfo.TeamMemberInfo != null)
        {
            slotInfo.TeamMemberInfo.refreshRobotSetting(_raceId, _type);
        }

        if (onChangeRobotSetting != null)
        {
            onChangeRobotSetting();
        }

    }
    /// <summary>
    /// 刷新队员线上断线状态
    /// </summary>
    public void refreshTeamMemberOnlineState(long _uid, bool _isOnline)
    {
        LANRARIACustomBattleSlotInfo slotInfo = getSlotInfoByUID(_uid);
        // A uid that is not seated returns without firing the callback.
        if (slotInfo == null || slotInfo.IsHasPlayer == false || slotInfo.TeamMemberInfo == null)
        {
            return;
        }
        slotInfo.TeamMemberInfo.refreshOnLineState(_isOnline);
        if (onTeamMembetOnlineStateChg != null)
        {
            onTeamMembetOnlineStateChg();
        }
    }

    /// <summary>
    /// 解散队伍
    /// </summary>
    public void roomDisbanded()
    {
        // State is cleared before the callback, so handlers already see an empty room.
        clearAll();
        if (onRoomDisbanded != null)
        {
            onRoomDisbanded();
        }
    }

    /// <summary>
    /// 开始倒计时
    /// </summary>
    public void startBattleCountdownTime(int _time)
    {
        // The elapsed time is cut to whole seconds before the offset is added: _time 10 at 123.7
        // seconds since startup stores 133.
        _m_lStartBattleCountdownTime = _time + (long)Time.realtimeSinceStartup;
        if (onStartBattleCountdownTimeChg != null)
        {
            onStartBattleCountdownTimeChg(_m_lStartBattleCountdownTime);
        }
    }

    /// <summary>
    /// 跟据槽位ID得到整组队伍数据
    /// </summary>
    public LANRARIACustomBattleSlotInfo getSlotInfoBySlotID(long _slotID)
    {
        LANRARIACustomBattleGroupInfo group = null;
        LANRARIACustomBattleSlotInfo slotInfo = null;

        for (int i = 0; i < _m_lGroupList.Count; i++)
        {
            group = _m_lGroupList[i];
            // Returns the first match in group order, or null if no group holds the id. The long
            // argument is compared with the int slot id.
            slotInfo = group.SlotList.Find(item => { return item.SlotId == _slotID; });
            if (slotInfo != null)
            {
                break;
            }
        }

        return slotInfo;
    }

    /// <summary>
    /// 跟据UID得到对应数据
    /// </summary>
    public LANRARIACustomBattleSlotInfo getSlotInfoByUID(long _uid)
    {
        LANRARIACustomBattleSlotInfo slotInfo = null;
        LANRARIACustomBattleGroupInfo group = null;
        List<LANRARIACustomBattleSlotInfo> slotList = null;
        LANRARIACustomBattleSlotInfo slot = null;
        for (int i = 0; i < _m_lGroupList.Count; i++)
        {
            group = _m_lGroupList[i];
            slotList = group.SlotList;
            if (slotList == null)
            {
                continue;
            }
            for (int j = 0; j < slotList.Count; j++)
            {
                slot = slotList[j];
                if (slot == null)
                {
                    continue;
                }
                // Only seated slots with member info match, so a slot emptied on leave is never
                // returned for its old uid. Null groups' slot lists and null slots are skipped.
                if (slot.IsHasPlayer && slot.TeamMemberInfo != null && _uid == slot.TeamMemberInfo.UID)
                {
                    slotInfo = slot;
                    break;
                }
            }
            if (slotInfo != null)
            {
                break;
            }
        }

        return slotInfo;
    }
    //自己并队伍，并在和平，放置界面需要显示玩家的阵容信息
    public List<WCGTeamMemberInfo> getTeamMemberLineupInfoList()
    {
        // Returns null when the player has no slot or its GroupId is not a valid index into the
        // group list.
        if (_m_wSelfSlotInfo == null || _m_lGroupList.Count <= _m_wSelfSlotInfo.GroupId)
        {
            return null;
        }
        List<LANRARIACustomBattleSlotInfo> slotInfolist = _m_lGroupList[_m_wSelfSlotInfo.GroupId].SlotList;
        if (slotInfolist == null)
        {
            return null;
        }
        List<WCGTeamMemberInfo> list = new List<WCGTeamMemberInfo>();
        WCGTeamMemberInfo memberInfo = null;

        for (int i = 0; i < slotInfolist.Count; i++)
        {
            if (!slotInfolist[i].IsHasPlayer)
            {
                continue;
            }
            memberInfo = slotInfolist[i].TeamMemberInfo;
            // Leaves out the player, AI members, and members whose lineup is missing or has no
            // actors and no heroes. If no one qualifies, the result is an empty list, not null.
            if (memberInfo == null || memberInfo.UID == WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID || memberInfo.IsAI || memberInfo.LineUpInfo == null
                || (memberInfo.LineUpInfo.ActorList.Count == 0 && memberInfo.LineUpInfo.HeroList.Count == 0))
            {
                continue;
            }
            list.Add(memberInfo);
        }

        return list;
    }

    // The playing camps of the room, and its audience (the room messages carry no audience slot,
    // so it stays empty).
    private List<WCGCustomBattleCampInfo> _m_lCampList = new List<WCGCustomBattleCampInfo>();
    /// <summary>
    /// The audience camp uses id -1, so its group id never matches a playing group's list index.
    /// </summary>
    private WCGCustomBattleCampInfo _m_cAudienceGroup = new WCGCustomBattleCampInfo(-1);

    public Action onAudienceAddRoom = null;
    public Action onAudienceLeaveRoom = null;

    public List<WCGCustomBattleCampInfo> campList { get { return _m_lCampList; } }
    public WCGCustomBattleCampInfo AudienceGroup { get { return _m_cAudienceGroup; } }

    /// <summary>
    /// Whether the room lets players watch (its settings).
    /// </summary>
    public bool isCanOB { get; private set; }

    /// <summary>
    /// Counts only the audience slots where a player is seated.
    /// </summary>
    public int AudiencerNum()
    {
        int count = 0;
        for (int i = 0; i < _m_cAudienceGroup.SlotList.Count; i++)
        {
            if (_m_cAudienceGroup.SlotList[i] != null && _m_cAudienceGroup.SlotList[i].IsHasPlayer)
            {
                count++;
            }
        }
        return count;
    }

    public int getAudienceNum()
    {
        return AudiencerNum();
    }

    public bool IsSelfAudience
    {
        // True when the player's uid sits in an audience slot.
        get { return _findSlot(_m_cAudienceGroup.SlotList, WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID) != null; }
    }

    /// <summary>
    /// The slot of a player of the room, playing or watching.
    /// </summary>
    public LANRARIACustomBattleSlotInfo getSlotInfoByAllUID(long _uid)
    {
        LANRARIACustomBattleSlotInfo slot = getSlotInfoByUID(_uid);
        // Playing groups are searched first, then the audience.
        return slot != null ? slot : _findSlot(_m_cAudienceGroup.SlotList, _uid);
    }

    private static LANRARIACustomBattleSlotInfo _findSlot(List<LANRARIACustomBattleSlotInfo> _slots, long _uid)
    {
        // Tolerates a null list and null slots, and returns the first seated match.
        for (int i = 0; _slots != null && i < _slots.Count; i++)
        {
            if (_slots[i] != null && _slots[i].IsHasPlayer && _slots[i].TeamMemberInfo != null && _slots[i].TeamMemberInfo.UID == _uid)
            {
                return _slots[i];
            }
        }
        return null;
    }

    /// <summary>
    /// The host changed the room's settings.
    /// </summary>
    public void refreshRoomSetting(long _dungeonId, bool _isCanOB)
    {
        _m_lDungeonId = _dungeonId;
        // isCanOB changes only here. The callback is the same one that a full refresh fires.
        isCanOB = _isCanOB;
        if (onCustomRoomInfoChg != null)
        {
            onCustomRoomInfoChg();
        }
    }

    /// <summary>
    /// A member starts or stops editing the lineup.
    /// </summary>
    public void refreshTeamMemberEditState(long _uid, bool _isEditing)
    {
        LANRARIACustomBattleSlotInfo slot = getSlotInfoByUID(_uid);
        if (slot == null || slot.TeamMemberInfo == null)
        {
            return;
        }
        slot.TeamMemberInfo.refreshEditorLineupInfoState(_isEditing);
        // Reuses the lineup change callback, so listeners refresh on edit state changes as well as
        // on lineup updates.
        if (onMemberLineupChg != null)
        {
            onMemberLineupChg();
        }
    }
}
