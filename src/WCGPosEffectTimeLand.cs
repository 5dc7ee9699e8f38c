/*
 * Reads a slide-to-point position effect from the text "timeMS:weight", storing the move duration
 * in milliseconds and a blend weight.
 */
using System;
using UnityEngine;

/// <summary>
/// 纯插值滑动，从一个点滑动到另外一个点, 配置属性
/// 参数格式:  timeMS:weight;
/// example:   10000:0; 持续10秒
/// </summary>
public class WCGPosEffectTimeLand : _AWCGPosEffectInfo
{
    private int _m_iMoveTimeMS; //在这个时间播放完成，配置的是Ms数
    private int _m_iWeight;     //算法混合 weight时候 此参数有点小用处

    public int moveTimeMS { get { return _m_iMoveTimeMS; } }
    public int weight { get { return _m_iWeight; } }

    public override EWCGPosEffectType effectType { get { return EWCGPosEffectType.TIME_LAND; } }

    protected WCGPosEffectTimeLand()
    {
        _m_iMoveTimeMS = 0;
        _m_iWeight = 0;
    }

    public static WCGPosEffectTimeLand readVariable(string _str)
    {
        WCGPosEffectTimeLand _recEffect = new WCGPosEffectTimeLand();

        // A count of 2 puts everything after the first ':' into the second field. "10000:0:5"
        // gives weight text "0:5", and int.Parse throws on it. Parse errors are not caught in this
        // method.
        string[] _arr = _str.Split(new char[] { ':' }, 2);

        if (_arr.Length < 2)
        {
            Debug.LogError("Error Format for WCGEffectKnockRound -  example: enum:time:weight Error Str: " + _str);
            return null;
        }

        _recEffect._m_iMoveTimeMS = int.Parse(_arr[0]);

        _recEffect._m_iWeight = int.Parse(_arr[1]);

        return _recEffect;
    }
}
