/*
 * Holds one room slot: its id, its group, whether a player sits there, and that player's member
 * info. The constructor and the message overload of refreshTeamMemberInfo copy from a slot
 * message. The second overload lets the manager move an occupant between slots without any
 * message.
 */
using UnityEngine;
using Common;

public class LANRARIACustomBattleSlotInfo
{
    //队伍槽位ID
    private int _m_iSlotId;
    //该槽位上是否有玩家存在
    private bool _m_bHasPlayer;
    //队伍组ID
    private int _m_iGroupId;
    //队伍中玩家信息
    private WCGTeamMemberInfo _m_wTeamMemberInfo;

    public LANRARIACustomBattleSlotInfo(int _groupId, ZALSALIO_CustomRoomSlot _customSlot)
    {
        // A null message leaves every field at its default: slot id 0, group 0, no player and no
        // member info.
        if (_customSlot == null)
        {
            return;
        }
        _m_iSlotId = _customSlot.getSlotId();
        _m_iGroupId = _groupId;
        _m_bHasPlayer = _customSlot.getHasPlayer();
        // Member info is built even when the message says no player sits there, so callers check
        // IsHasPlayer as well as a non-null TeamMemberInfo.
        _m_wTeamMemberInfo = new WCGTeamMemberInfo(_customSlot.getPlayer());
    }

    public int SlotId
    {
        get
        {
            return _m_iSlotId;
        }
    }
    public int GroupId
    {
        get
        {
            return _m_iGroupId;
        }
    }
    // Each group plays as one camp.
    public int CampId
    {
        get
        {
            return _m_iGroupId;
        }
    }
    public bool IsHasPlayer
    {
        get
        {
            return _m_bHasPlayer;
        }
    }
    public WCGTeamMemberInfo TeamMemberInfo
    {
        get
        {
            return _m_wTeamMemberInfo;
        }
    }


    public void refreshTeamMemberInfo(ZALSALIO_CustomRoomSlot _customSlot)
    {
        if (_customSlot == null)
        {
            // Clears only the occupant; slot id and group id stay, so the emptied slot can still
            // be found by slot id.
            _m_bHasPlayer = false;
            _m_wTeamMemberInfo = null;
            return;
        }
        // The group id is not taken from the message and keeps the value given at construction.
        _m_iSlotId = _customSlot.getSlotId();
        _m_bHasPlayer = _customSlot.getHasPlayer();
        _m_wTeamMemberInfo = new WCGTeamMemberInfo(_customSlot.getPlayer());
    }
    public void refreshTeamMemberInfo(bool _isHasPlayer, WCGTeamMemberInfo _teamMemberInfo)
    {
        // Stores the given reference as is; the manager's slot swap relies on this to hand the
        // same member object to the other slot.
        _m_bHasPlayer = _isHasPlayer;
        _m_wTeamMemberInfo = _teamMemberInfo;
    }

}
