/*
 * Keeps one client data record per EWCGClientDataType in an array indexed by the enum value. init
 * creates the record, registers the done callback and sends its request; initData later feeds it
 * the received bytes. getDataObj returns a record only after it has finished initializing, and
 * getTutorialInfo narrows the tutorial record to OutCombatTutorialInfo.
 */
using System;
using UnityEngine;
using GarvaFen;

public class WCGRemarkSysMgr : WCGSingleton<WCGRemarkSysMgr>
{
    _AWCGRemarkInfo[] _m_arrRemarkInfoArr;

    public WCGRemarkSysMgr()
    {
        // The array length is the number of enum members, so each enum value must lie from 0 to
        // that count minus 1 to be a valid index.
        _m_arrRemarkInfoArr = new _AWCGRemarkInfo[ALCommon.getEnumCount(typeof(EWCGClientDataType))];
    }

    public void init(EWCGClientDataType _dataType, Action _initDoneDelegate)
    {
        // Only OUT_COMBAT_TUTORIAL has a record type, so init needs a type that _createRemarkInfo
        // handles.
        _AWCGRemarkInfo info = _createRemarkInfo(_dataType);
        _m_arrRemarkInfoArr[(int)_dataType] = info;
        info.regDelegate(_initDoneDelegate);
        info.sendRequest();
    }

    public void initData(EWCGClientDataType _dataType, byte[] _data)
    {
        _AWCGRemarkInfo info = _getDataObj(_dataType);
        if (info == null)
        {
            return;
        }
        info.initData(_data);
    }

    public _AWCGRemarkInfo getDataObj(EWCGClientDataType _dataType)
    {
        _AWCGRemarkInfo info = _getDataObj(_dataType);
        // A missing or not yet initialized record logs an error and gives null, so callers must
        // check the result.
        if (info == null || !info.isInit)
        {
            Debug.LogError("Data not init! data type: " + _dataType);
            return null;
        }

        return info;
    }

    public OutCombatTutorialInfo getTutorialInfo()
    {
        _AWCGRemarkInfo info = WCGSingleton<WCGRemarkSysMgr>.instance.getDataObj(EWCGClientDataType.OUT_COMBAT_TUTORIAL);
        if (info == null)
        {
            return null;
        }
        // The as cast gives null if the stored record is not an OutCombatTutorialInfo.
        return info as OutCombatTutorialInfo;
    }

    protected _AWCGRemarkInfo _createRemarkInfo(EWCGClientDataType _dataType)
    {
        switch (_dataType)
        {
            case EWCGClientDataType.OUT_COMBAT_TUTORIAL:
                {
                    return new OutCombatTutorialInfo();
                }
            default:
                break;
        }
        return null;
    }

    protected _AWCGRemarkInfo _getDataObj(EWCGClientDataType _dataType)
    {
        return _m_arrRemarkInfoArr[(int)_dataType];
    }
}
