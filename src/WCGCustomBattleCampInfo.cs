/*
 * Groups the custom battle slots of one camp. addSlotInfo accepts only slots carrying this camp's
 * ID, and getSlotInfo or the indexer read them back.
 */
using System.Collections.Generic;


public class WCGCustomBattleCampInfo
{
    public WCGCustomBattleCampInfo(int _campId){
        _m_iCampId = _campId;
        _m_lSlotList = new List<LANRARIACustomBattleSlotInfo>();
    }

    public int campId { get { return _m_iCampId; } }
    private int _m_iCampId;
    
    public List<LANRARIACustomBattleSlotInfo> SlotList { get {return _m_lSlotList;} }
    private List<LANRARIACustomBattleSlotInfo> _m_lSlotList;

    public int teamAmount { get { return _m_lSlotList.Count; } }

    public void addSlotInfo(LANRARIACustomBattleSlotInfo _slot){
        // A slot from another camp is dropped silently, so teamAmount counts only matching slots.
        if(_m_iCampId != _slot.CampId){
            return;
        }

        _m_lSlotList.Add(_slot);
    }

    /// <summary>
    /// Linear search that skips null entries and returns the first slot with that ID, or null.
    /// </summary>
    public LANRARIACustomBattleSlotInfo getSlotInfo(int _slotId){
        LANRARIACustomBattleSlotInfo slot = null;
        for(int i = 0; i < _m_lSlotList.Count; i++){
            slot = _m_lSlotList[i];
            if(slot == null){
                continue;
            }
            if(slot.SlotId == _slotId){
                return slot;
            }
        }
        return null;
    }

    /// <summary>
    /// Indexes in the order slots were added. An index out of range throws, as List does.
    /// </summary>
    public LANRARIACustomBattleSlotInfo this[int index]
    {
        get
        {
            return _m_lSlotList[index];
        }
    }
}
