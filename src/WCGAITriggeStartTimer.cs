/*
 * Holds a timer-start AI trigger parsed from timerId:delayMs text, and reports START_TIMER as its
 * type. Both numbers are read-only and only read sets them. On malformed input, read logs an error
 * and returns null instead of a partly filled object.
 */
using System;
using UnityEngine;

public class WCGAITriggeStartTimer : _AWCGBasicAITrigger
{
    private long _m_lTimerAiId;
    private int _m_iDelayMs;

    public WCGAITriggeStartTimer()
    {}

    public long TimerID{
        get{
            return _m_lTimerAiId;
        }
    }

    public int DelayMS{
        get{
            return _m_iDelayMs;
        }
    }

    public override EWCGAITriggerType triggerType{
        get{
            return EWCGAITriggerType.START_TIMER;
        }
    }

    /// <summary>
    /// Both parts go through int.Parse, so the id must fit in int range even though it is stored as
    /// a long. For example, "12:500" gives TimerID 12 and DelayMS 500, and any parts after the
    /// second are ignored.
    /// </summary>
    public static WCGAITriggeStartTimer read(string _infoStr)
    {
        WCGAITriggeStartTimer _tempResult = new WCGAITriggeStartTimer();

        string[] _tempInfoList = _infoStr.Split(':');
        if (_tempInfoList.Length < 2) {
            Debug.LogError("ai START_TIMER配置错误 正确配置: 枚举:对应的定时AI:指定时间");
            return null;
        }

        try{
            _tempResult._m_lTimerAiId = int.Parse(_tempInfoList[0]);
            _tempResult._m_iDelayMs = int.Parse(_tempInfoList[1]);

            return _tempResult;
        } catch (Exception e){
            Debug.LogError("ai START_TIMER配置错误 正确配置: 枚举:对应的定时AI:指定时间");
            return null;
        }
    }
}
