/*
 * Queues changed team property types in the order they were recorded. A per-type flag lets
 * popChgProperty return each pending type once.
 */
using System.Collections.Generic;

public class WCGTeamPropertyChgRecorder {

    private LinkedList<EWCGTeamPropertyType> _m_lChgPropertyList;
    private List<bool> _m_lPropertyChgStatList;
    
    public WCGTeamPropertyChgRecorder() {
        _m_lChgPropertyList = new LinkedList<EWCGTeamPropertyType>();
        // Flags are indexed by the enum's integer value, so each recorded type must be below
        // WCGPropertyMgr.g_iPropertyCount.
        _m_lPropertyChgStatList = new List<bool>(new bool[WCGPropertyMgr.g_iPropertyCount]);
        for (int i = 0; i < WCGPropertyMgr.g_iPropertyCount; ++i) {
            _m_lPropertyChgStatList[i] = false;
        }
    }

    public void addPropertyChg(EWCGTeamPropertyType _type) {
        _m_lPropertyChgStatList[(int)_type] = true;
        // Repeated types are appended again. popChgProperty drops the later copies because popping
        // the first one clears the flag: adding A, B, A then popping gives A, B, then NONE.
        _m_lChgPropertyList.AddLast(_type);
    }

    public EWCGTeamPropertyType popChgProperty() {
        while (_m_lChgPropertyList.Count > 0) {
            EWCGTeamPropertyType type = _m_lChgPropertyList.First.Value;
            _m_lChgPropertyList.RemoveFirst();
            if (_m_lPropertyChgStatList[(int)type]) {
                _m_lPropertyChgStatList[(int)type] = false;
                return type;
            }
        }

        return EWCGTeamPropertyType.NONE;
    }

}
