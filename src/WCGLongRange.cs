/*
 * Same open-ended inclusive range as WCGIntRange but over long values; -1 marks an unbounded end,
 * so -1 itself can never act as a real limit.
 */
using UnityEngine;

public class WCGLongRange
{
    private long _m_lMin;
    private long _m_lMax;

    public WCGLongRange(long _min, long _max)
    {
        _m_lMin = _min;
        _m_lMax = _max;
    }

    public WCGLongRange(string _minStr, string _maxStr)
    {
        _m_lMin = long.Parse(_minStr);
        _m_lMax = long.Parse(_maxStr);
    }

    public WCGLongRange(string _str)
    {
        // Only the first two ':'-separated parts are read. An empty string throws from long.Parse,
        // and a single number leaves the maximum at 0.
        string[] strList = _str.Split(':');
        if (strList.Length > 0)
        {
            _m_lMin = long.Parse(strList[0]);
        }

        if (strList.Length > 1)
        {
            _m_lMax = long.Parse(strList[1]);
        }
    }

    public static bool inRange(long _value, long _min, long _max)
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

    /// <summary>
    /// With min 5 and max -1, 4 fails the lower check, while 5 and every larger value pass because
    /// the upper check is skipped.
    /// </summary>
    public bool inRange(long _value)
    {
        if (-1 == _m_lMin && -1 == _m_lMax)
        {
            return true;
        }

        if (-1 != _m_lMin && _value < _m_lMin)
        {
            return false;
        }

        if (-1 != _m_lMax && _value > _m_lMax)
        {
            return false;
        }

        return true;
    }
}
