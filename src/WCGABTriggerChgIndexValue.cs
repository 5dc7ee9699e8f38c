/*
 * Trigger of type CHG_AB_VALUE, holding an index, a value and an optional formula, parsed from a
 * colon-separated string. read logs an error and returns null on too few fields or on a failed
 * parse.
 */
using UnityEngine;
using System;
using GarvaFen;

public class WCGABTriggerChgIndexValue :  _AWCGBasicABTrigger
{
    private int _m_iIndex = 0;
    private int _m_iValue = 0;
    private WCGABVariableGroupObj _m_sValueVariable = null;
    public override EWCGABTriggerType triggerType { get { return EWCGABTriggerType.CHG_AB_VALUE; } }

    public WCGABTriggerChgIndexValue()
    {
    }

    public static WCGABTriggerChgIndexValue read(string _infoStr)
    {
        WCGABTriggerChgIndexValue trigger = new WCGABTriggerChgIndexValue();
        string[] strArr = _infoStr.Split(new char[] { ':' });
        if (strArr.Length < 2)
        {
            Debug.LogError("ai chg_ai_value配置错误 正确配置: 枚举:下标索引:值");
            return null;
        }

        try
        {
            // For example, "2:10" gives index 2 and value 10, with no formula.
            trigger._m_iIndex = int.Parse(strArr[0]);
            trigger._m_iValue = int.Parse(strArr[1]);
            if (strArr.Length > 2)
            {
                trigger._m_sValueVariable = WCGABVariableGroupObj.readVariableGroup(strArr[2], "AB Trigger　Chg　Index高级公式错误：　");
            }
            return trigger;
        }
        catch (Exception)
        {
           Debug.LogError("ai chg_ai_value配置错误 正确配置: 枚举:下标索引:值");
        }
        return null;
    }

    public int Index
    {
        get { return _m_iIndex; }
    }

    public int Value
    {
        get { return _m_iValue; }
    }

    public WCGABVariableGroupObj ValueVariable
    {
        get { return _m_sValueVariable; }
    }
}
