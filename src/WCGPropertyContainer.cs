/*
 * Stores one float per EWCGPropertyType and applies additive changes to those values. Single
 * entries go through add/removeValue, and whole WCGPropertyModifier lists go through
 * add/removeModifier, optionally multiplied by a stack count. Every change funnels into setValue,
 * which writes the slot and, once a WCGPropertyChgRecorder has been attached with _setChgRecorder,
 * reports the changed type to it.
 */
using GarvaFen;
using System.Collections.Generic;
using UnityEngine;

public class WCGPropertyContainer
{
    /// <summary>
    /// Indexed by the enum's integer value, so an enum value at or beyond the count from
    /// getEnumCount throws ArgumentOutOfRangeException on access.
    /// </summary>
    private List<float> _m_lPropertyValueList;
    private WCGPropertyChgRecorder _m_crChgRecorder;

    public WCGPropertyContainer()
    {
        int propertyCount = GarvaFen.ALCommon.getEnumCount(typeof(EWCGPropertyType));
        // The constructor argument only sets capacity; the loop below adds the zeros that make
        // each index readable.
        _m_lPropertyValueList = new List<float>(propertyCount);

        for (int i = 0; i < propertyCount; ++i)
        {
            _m_lPropertyValueList.Add(0.0f);
        }

        _m_crChgRecorder = null;
    }

    /// <summary>
    /// Returns the live list, so writes made through it skip the change recorder.
    /// </summary>
    public List<float> PropertyValueList
    {
        get
        {
            return _m_lPropertyValueList;
        }
    }

    protected internal void _setChgRecorder(WCGPropertyChgRecorder _recorder)
    {
        _m_crChgRecorder = _recorder;
    }

    public float getValue(int _type)
    {
        return _m_lPropertyValueList[_type];
    }

    public float getValue(EWCGPropertyType _type)
    {
        return _m_lPropertyValueList[(int)_type];
    }

    public void setValue(int _type, float _value)
    {
        _m_lPropertyValueList[_type] = _value;

        if (null != _m_crChgRecorder)
        {
            _m_crChgRecorder.addPropertyChg((EWCGPropertyType)_type);
        }
    }

    public void setValue(EWCGPropertyType _type, float _value)
    {
        _m_lPropertyValueList[(int)_type] = _value;

        if (null != _m_crChgRecorder)
        {
            _m_crChgRecorder.addPropertyChg(_type);
        }
    }

    /// <summary>
    /// A zero change returns early so the recorder sees nothing; addValue and removeValue have no
    /// such check.
    /// </summary>
    public void chgValue(EWCGPropertyType _type, float _chgValue)
    {
        if (0.0f == _chgValue)
        {
            return;
        }

        this.setValue(_type, _m_lPropertyValueList[(int)_type] + _chgValue);
    }

    public void addValue(WCGPropertyInfoObj _infoObj)
    {
        if (null == _infoObj)
        {
            return;
        }

        this.setValue(_infoObj.type, _m_lPropertyValueList[(int)_infoObj.type] + _infoObj.value);
    }

    public void addValue(WCGPropertyInfoObj _infoObj, int _stackNum)
    {
        if (null == _infoObj)
        {
            return;
        }

        // Value 3 with stack 4 adds 12 in one write, so the recorder gets one notice instead of
        // four.
        this.setValue(_infoObj.type, _m_lPropertyValueList[(int)_infoObj.type] + (_infoObj.value * _stackNum));
    }

    public void removeValue(WCGPropertyInfoObj _infoObj)
    {
        if (null == _infoObj)
        {
            return;
        }

        this.setValue(_infoObj.type, _m_lPropertyValueList[(int)_infoObj.type] - _infoObj.value);
    }

    public void removeValue(WCGPropertyInfoObj _infoObj, int _stackNum)
    {
        if (null == _infoObj)
        {
            return;
        }

        this.setValue(_infoObj.type, _m_lPropertyValueList[(int)_infoObj.type] - (_infoObj.value * _stackNum));
    }

    public void addModifier(WCGPropertyModifier _modifier)
    {
        if (null == _modifier)
        {
            return;
        }

        // Entries are applied in list order; two entries of the same type land in the same slot
        // and sum.
        for (int i = 0; i < _modifier.propertyObjList.Count; ++i)
        {
            this.addValue(_modifier.propertyObjList[i]);
        }
    }

    public void removeModifier(WCGPropertyModifier _modifier)
    {
        if (null == _modifier)
        {
            return;
        }

        for (int i = 0; i < _modifier.propertyObjList.Count; ++i)
        {
            this.removeValue(_modifier.propertyObjList[i]);
        }
    }

    /// <summary>
    /// Stack 0 does nothing, 1 falls back to the single add, and other counts scale each entry; a
    /// negative count subtracts.
    /// </summary>
    public void addModifier(WCGPropertyModifier _modifier, int _stackNum)
    {
        if (null == _modifier || 0 == _stackNum)
        {
            return;
        }

        if (1 == _stackNum)
        {
            this.addModifier(_modifier);
        }
        else
        {
            for (int i = 0; i < _modifier.propertyObjList.Count; ++i)
            {
                this.addValue(_modifier.propertyObjList[i], _stackNum);
            }
        }
    }

    public void removeModifier(WCGPropertyModifier _modifier, int _stackNum)
    {
        if (null == _modifier || 0 == _stackNum)
        {
            return;
        }

        // Removing with the same stack count as the add undoes it, up to float rounding.
        if (1 == _stackNum)
        {
            this.removeModifier(_modifier);
        }
        else
        {
            for (int i = 0; i < _modifier.propertyObjList.Count; ++i)
            {
                this.removeValue(_modifier.propertyObjList[i], _stackNum);
            }
        }
    }
}
