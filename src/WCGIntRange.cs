/*
 * Holds an inclusive integer range built from two ints, two numeric strings or one "min:max"
 * string, and checks values against it; -1 at either end leaves that end open.
 */
using UnityEngine;

public class WCGIntRange
{
    private int _m_iMin;
    private int _m_iMax;

    public WCGIntRange(int _min, int _max)
    {
        _m_iMin = _min;
        _m_iMax = _max;
    }

    public WCGIntRange(string _minStr, string _maxStr)
    {
        _m_iMin = int.Parse(_minStr);
        _m_iMax = int.Parse(_maxStr);
    }

    public WCGIntRange(string _str)
    {
        // "3:7" yields min 3 and max 7, and "3:7:9" ignores the 9; text without ':' sets only min
        // and leaves max at 0; int.Parse throws FormatException on non-numeric parts.
        string[] strList = _str.Split(':');
        if (strList.Length > 0)
        {
            _m_iMin = int.Parse(strList[0]);
        }

        if (strList.Length > 1)
        {
            _m_iMax = int.Parse(strList[1]);
        }
    }

    /// <summary>
    /// Static form of the same test, for callers without an instance: min -1 and max 10 accept 10
    /// and reject 11, while both -1 accept everything.
    /// </summary>
    public static bool inRange(int _value, int _min, int _max)
    {
        if (-1 == _min && -1 == _max)
        {
            return true;
        }

        if (-1 != _min && _value < _min)
        {
            return false;
        }

        if (-1 != _max && _value > _max)
        {
            return false;
        }

        return true;
    }

    public bool inRange(int _value)
    {
        if (-1 == _m_iMin && -1 == _m_iMax)
        {
            return true;
        }

        if (-1 != _m_iMin && _value < _m_iMin)
        {
            return false;
        }

        if (-1 != _m_iMax && _value > _m_iMax)
        {
            return false;
        }

        return true;
    }
}
