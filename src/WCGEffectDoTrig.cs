/*
 * Wraps an AI trigger built from a config string. The string's first segment names the trigger
 * type, and the remainder is handed whole to _AWCGBasicAITrigger.readAITrigger.
 */
using System;
using UnityEngine;

public class WCGEffectDoTrig : _AWCGEffectInfo
{
    private _AWCGBasicAITrigger _m_atAITrigger;
    #region property
    
    public _AWCGBasicAITrigger aiTrigger
    {
        get
        {
            return _m_atAITrigger;
        }
    }
    
    public override EWCGEffectType effectType
    {
        get
        {
            return EWCGEffectType.DO_TRIG;
        }
    }
    #endregion

    

    public static WCGEffectDoTrig readVariable(string _str)
    {
        WCGEffectDoTrig obj = new WCGEffectDoTrig();

        try
        {
            int iIndex = _str.IndexOf(':');
            // A missing colon (-1) or a colon at position 0 leaves no type name, so this returns
            // null without logging. For example, "T:a:b" passes type "T" and the rest "a:b".
            if (0 >= iIndex)
            {
                return null;
            }
            string strType = _str.Substring(0, iIndex);
            EWCGAITriggerType aitType = (EWCGAITriggerType)Enum.Parse(typeof(EWCGAITriggerType), strType, true);
            obj._m_atAITrigger = _AWCGBasicAITrigger.readAITrigger(aitType, _str.Substring(iIndex + 1));

            return obj;
        }
        catch (Exception ex)
        {
            Debug.LogError("效果配置错误 - DO_TRIG example: enum:ai_trigger Error Str: " + _str);
            return null;
        }

    }
}
