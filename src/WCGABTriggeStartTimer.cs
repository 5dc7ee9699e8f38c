/*
 * Holds a timer id and a delay in milliseconds, parsed from a colon-separated config string. read
 * logs an error and returns null when there are fewer than two fields, or when either field is not
 * an int.
 */
using UnityEngine;
using System;
using GarvaFen;

public class WCGABTriggeStartTimer :  _AWCGBasicABTrigger
{
    private int _m_iDelayMs = 0;
    private long _m_lTimerAiId = 0;
    public override EWCGABTriggerType triggerType { get { return EWCGABTriggerType.START_TIMER; } }

    public WCGABTriggeStartTimer()
    {
    }

    public static WCGABTriggeStartTimer read(string _infoStr)
    {
        WCGABTriggeStartTimer trigger = new WCGABTriggeStartTimer();
        string[] strArr = _infoStr.Split(new char[] { ':' });
        if (strArr.Length < 2)
        {
            Debug.LogError("ab START_TIMER配置错误 正确配置: 枚举:对应的定时AB:指定时间");
            return null;
        }

        try
        {
            // Field 0 is the id and field 1 is the delay. For example, "3:500" gives id 3 and 500
            // ms. Any further fields are ignored. The id is parsed as an int, so it is limited to
            // int range even though it is stored in a long.
            trigger._m_lTimerAiId = int.Parse(strArr[0]);
            trigger._m_iDelayMs = int.Parse(strArr[1]);
            return trigger;
        }
        catch (Exception)
        {
            Debug.LogError("ab START_TIMER配置错误 正确配置: 枚举:对应的定时AB:指定时间");
        }
        return null;
    }

    public long TimerID
    {
        get { return _m_lTimerAiId; }
    }

    public int DelayMS
    {
        get { return _m_iDelayMs; }
    }
}
