/*
 * Holds an optional lower and upper float bound and tests values against them. A bound at or below
 * -1 counts as unset, so -1:-1 accepts every value.
 */
using UnityEngine;

public class WCGFloatRange {

    private float _m_fMin;
    private float _m_fMax;

    public WCGFloatRange(float _min, float _max) {
        _m_fMin = _min;
        _m_fMax = _max;
    }

    public WCGFloatRange(string _minStr, string _maxStr) {
        _m_fMin = float.Parse(_minStr);
        _m_fMax = float.Parse(_maxStr);
    }

    // 24:36
    public WCGFloatRange(string _str) {
        string[] strList = _str.Split(':');
        // With no colon only the minimum is parsed and the maximum keeps its default of 0. Parts
        // after the second are ignored.
        if (strList.Length > 0) {
            _m_fMin = float.Parse(strList[0]);
        }
        if (strList.Length > 1) {
            _m_fMax = float.Parse(strList[1]);
        }
    }
    
    /// <summary>
    /// Each bound is checked on its own. With min 5 and max -1, the value 3 fails and the value 100
    /// passes.
    /// </summary>
    static public bool inRange(float _value, float _min, float _max) {
        // 大于0时，代表，和单位成比较，而小于0，代表无限制
        if (-1.0f >= _min && -1.0f >= _max) {
            return true;
        }

        if (-1.0f < _min) {
            if (_value < _min) {
                return false;
            }
        }

        if (-1.0f < _max) {
            if (_value > _max) {
                return false;
            }
        }

        return true;
    }

    public bool inRange(float _value) {
        // 大于0时，代表，和单位成比较，而小于0，代表无限制
        if (-1.0f >= _m_fMin && -1.0f >= _m_fMax) {
            return true;
        }

        if (-1.0f < _m_fMin) {
            if (_value < _m_fMin) {
                return false;
            }
        }

        if (-1.0f < _m_fMax) {
            if (_value > _m_fMax) {
                return false;
            }
        }

        return true;
    }
}
