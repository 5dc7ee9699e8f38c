using System.Collections.Generic;

/// <summary>
/// The per-call variables (activity type, match type, win, time, count...) a player formula may
/// read. The objects come from WCGPlayerVariableObjCache; reset returns them.
/// </summary>
public class WCGPlayerVariableVarInfo
{
    private List<WCGPlayerVariableVarObj> _m_lObjList;

    public WCGPlayerVariableVarInfo()
    {
        _m_lObjList = new List<WCGPlayerVariableVarObj>();
    }

    public void addObj(EWCGPlayerVariableVarType _type, long _value)
    {
        WCGPlayerVariableVarObj obj = WCGSingleton<WCGPlayerVariableObjCache>.instance.popItem();
        obj.setInfo(_type, _value);
        _m_lObjList.Add(obj);
    }

    public void setInfo(WCGPlayerVariableVarInfo _variableInfo)
    {
        if (_variableInfo == null)
        {
            return;
        }
        for (int i = 0; i < _variableInfo._m_lObjList.Count; i++)
        {
            addObj(_variableInfo._m_lObjList[i].type, _variableInfo._m_lObjList[i].value);
        }
    }

    /// <summary>
    /// The first entry of the type wins; 0 when there is none.
    /// </summary>
    public long getValue(EWCGPlayerVariableVarType _type)
    {
        for (int i = 0; i < _m_lObjList.Count; i++)
        {
            if (_m_lObjList[i].type == _type)
            {
                return _m_lObjList[i].value;
            }
        }
        return 0;
    }

    public void reset()
    {
        for (int i = 0; i < _m_lObjList.Count; i++)
        {
            WCGSingleton<WCGPlayerVariableObjCache>.instance.pushBackCacheItem(_m_lObjList[i]);
        }
        _m_lObjList.Clear();
    }
}
