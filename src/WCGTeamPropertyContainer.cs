/*
 * Stores one float per EWCGTeamPropertyType, indexed by the enum's integer value, and applies
 * additive changes from single entries or from whole modifiers, optionally scaled by a stack
 * count. Every write goes through setValue, which also reports the type to the attached change
 * recorder when one is set, so the recorder can later hand back the changed types. Each remove
 * method subtracts what the matching add method added.
 */
using UnityEngine;
using System.Collections.Generic;

using GarvaFen;

public class WCGTeamPropertyContainer {

    private List<float> _m_lPropertyValueList;

    // 队伍属性变动记录器
    private WCGTeamPropertyChgRecorder _m_crChgRecorder;

    public WCGTeamPropertyContainer() {
        // The list is sized by ALCommon.getEnumCount and filled with zeros. getValue and setValue
        // index it directly without a bounds check.
        int i = ALCommon.getEnumCount(typeof(EWCGTeamPropertyType));
        _m_lPropertyValueList = new List<float>(i);
        for (int j = 0; j < i; ++j) {
            _m_lPropertyValueList.Add(0.0f);
        }

        // Changes are not tracked until _setChgRecorder supplies a recorder. Passing null turns
        // tracking off again.
        _m_crChgRecorder = null;
    }

    protected internal void _setChgRecorder(WCGTeamPropertyChgRecorder _recorder) {
        _m_crChgRecorder = _recorder;
    }
    
    public float getValue(int _type) {
        return _m_lPropertyValueList[_type];
    }
    public float getValue(EWCGTeamPropertyType _type) {
        return _m_lPropertyValueList[(int)_type];
    }
    public void setValue(int _type, float _value) {
        _m_lPropertyValueList[_type] = _value;
        if (_m_crChgRecorder != null) {
            _m_crChgRecorder.addPropertyChg((EWCGTeamPropertyType)_type);
        }
    }
    public void setValue(EWCGTeamPropertyType _type, float _value) {
        _m_lPropertyValueList[(int)_type] = _value;
        if (_m_crChgRecorder != null) {
            _m_crChgRecorder.addPropertyChg(_type);
        }
    }

    public void chgValue(EWCGTeamPropertyType _type, float _chgValue) {
        // A zero change returns early, so nothing is written or recorded. The add and remove
        // methods have no such check and record a change even for zero values.
        if (_chgValue == 0.0f) {
            return;
        }
        setValue(_type, _m_lPropertyValueList[(int)_type] + _chgValue);

    }

    public void addValue(WCGTeamPropertyInfoObj _infoObj) {
        if (_infoObj == null) {
            return;
        }
        setValue(_infoObj.type, _m_lPropertyValueList[(int)_infoObj.type] + _infoObj.value);
    }

    public void addValue(WCGTeamPropertyInfoObj _infoObj, int _stackNum) {
        if (_infoObj == null) {
            return;
        }
        // Scaling is done in a single write: value 2.5 with _stackNum 3 adds 7.5 and records one
        // change.
        setValue(_infoObj.type, _m_lPropertyValueList[(int)_infoObj.type] + _infoObj.value * _stackNum);
    }

    public void removeValue(WCGTeamPropertyInfoObj _infoObj) {
        if (_infoObj == null) {
            return;
        }
        setValue(_infoObj.type, _m_lPropertyValueList[(int)_infoObj.type] - _infoObj.value);
    }

    public void removeValue(WCGTeamPropertyInfoObj _infoObj, int _stackNum) {
        if (_infoObj == null) {
            return;
        }
        setValue(_infoObj.type, _m_lPropertyValueList[(int)_infoObj.type] - _infoObj.value * _stackNum);
    }

    public void addModifier(WCGTeamPropertyModifier _modifier) {
        if (_modifier == null) {
            return;
        }
        for (int i = 0; i < _modifier.propertyObjList.Count; ++i) {
            addValue(_modifier.propertyObjList[i]);
        }
    }

    public void removeModifier(WCGTeamPropertyModifier _modifier) {
        if (_modifier == null) {
            return;
        }
        for (int i = 0; i < _modifier.propertyObjList.Count; ++i) {
            removeValue(_modifier.propertyObjList[i]);
        }
    }

    public void addModifier(WCGTeamPropertyModifier _modifier, int _stackNum) {
        // A stack count of 0 does nothing, and 1 takes the unscaled path, which gives the same
        // sums. Negative counts are not rejected, so adding with -2 subtracts twice each value.
        if (_modifier == null || _stackNum == 0) {
            return;
        }

        if (_stackNum == 1) {
            addModifier(_modifier);
        } else {
            for (int i = 0; i < _modifier.propertyObjList.Count; ++i) {
                addValue(_modifier.propertyObjList[i], _stackNum);
            }
        }
    }

    public void removeModifier(WCGTeamPropertyModifier _modifier, int _stackNum) {
        if (_modifier == null || _stackNum == 0) {
            return;
        }

        if (_stackNum == 1) {
            removeModifier(_modifier);
        } else {
            for (int i = 0; i < _modifier.propertyObjList.Count; ++i) {
                removeValue(_modifier.propertyObjList[i], _stackNum);
            }
        }
    }
}
