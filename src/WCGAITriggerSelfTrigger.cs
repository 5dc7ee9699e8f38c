/*
 * Holds a SELF_TRIGGER trigger with a list of effect ids read from colon-separated text.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class WCGAITriggerSelfTrigger : _AWCGBasicAITrigger
{
    private List<long> _m_lTriggerEffectList;

    public WCGAITriggerSelfTrigger()
    {}

    public List<long> EffectList{
        get{
            return _m_lTriggerEffectList;
        }
    }

    public override EWCGAITriggerType triggerType{
        get{
            return EWCGAITriggerType.SELF_TRIGGER;
        }
    }

    public static WCGAITriggerSelfTrigger read(string _infoStr)
    {
        WCGAITriggerSelfTrigger _tempResult = new WCGAITriggerSelfTrigger();
        _tempResult._m_lTriggerEffectList = new List <long> ();

        string[] _tempInfoList = _infoStr.Split(':');
        // Each part is parsed on its own, and a bad part is logged and skipped. So "7:x:9" gives
        // [7, 9], and an empty string gives an empty list after one log line; the result is never
        // null.
        for (int i=0;i<_tempInfoList.Length;i++) {
            try{
                _tempResult._m_lTriggerEffectList.Add(long.Parse(_tempInfoList[i]));
            } catch (Exception e){
                Debug.LogError("ai selftrigger 配置错误, 必须配置效果id: "+_infoStr);
            }
        }
        return _tempResult;
    }
}
