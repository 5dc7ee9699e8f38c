/*
 * Wraps one slot group from a room message, building a slot info for each slot in message order
 * and stamping every slot with the group id the caller passes in.
 */
using Common;
using System.Collections.Generic;

public class LANRARIACustomBattleGroupInfo
{
    private int _m_iGroupId;
    private List<LANRARIACustomBattleSlotInfo> _m_lSlotList;

    public LANRARIACustomBattleGroupInfo(int _groupId, ZALSALIO_CustomSlotGroup _groupInfo)
    {
        _m_iGroupId = _groupId;
        // Returns before the list is allocated, so a null message or slot list leaves SlotList
        // null rather than empty, and callers must check it.
        if (_groupInfo == null || _groupInfo.getSlots() == null)
        {
            return;
        }
        LANRARIACustomBattleSlotInfo slotInfo = null;
        _m_lSlotList = new List<LANRARIACustomBattleSlotInfo>();
        for (int i = 0; i < _groupInfo.getSlots().Count; i++)
        {
            slotInfo = new LANRARIACustomBattleSlotInfo(_groupId, _groupInfo.getSlots()[i]);
            _m_lSlotList.Add(slotInfo);
        }
    }

    public int groupId
    {
        get
        {
            return _m_iGroupId;
        }
    }

    public List<LANRARIACustomBattleSlotInfo> SlotList
    {
        get
        {
            return _m_lSlotList;
        }
    }

}
