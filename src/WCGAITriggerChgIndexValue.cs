/*
 * Holds a CHG_AI_VALUE trigger with an index, an integer value and an optional value formula,
 * parsed by read from index:value(:formula) text. Callers get null, with an error logged, when
 * fewer than two parts exist or parsing throws. A returned object therefore always has Index and
 * Value set.
 */
using System;
using UnityEngine;

public class WCGAITriggerChgIndexValue : _AWCGBasicAITrigger
{
    private int _m_iIndex;
    private int _m_iValue;

    private WCGVariableGroupObj _m_sValueVariable;

    public WCGAITriggerChgIndexValue()
    {}

    public int Index
    {
        get{
            return _m_iIndex;
        }
    }

    public int Value
    {
        get{
            return _m_iValue;
        }
    }
    public WCGVariableGroupObj ValueVariable
    {
        get{
            return _m_sValueVariable;
        }
    }

    public override EWCGAITriggerType triggerType{
        get{
            return EWCGAITriggerType.CHG_AI_VALUE;
        }
    }

    /// <summary>
    /// For example, "4:-1" gives Index 4 and Value -1. A third part is passed to
    /// WCGVariableGroupObj.readVariableGroup, and anything after it is ignored.
    /// </summary>
    public static WCGAITriggerChgIndexValue read(string _infoStr)
    {
        WCGAITriggerChgIndexValue _tempResult = new WCGAITriggerChgIndexValue();

        string[] _tempInfoList = _infoStr.Split(':');
        if (_tempInfoList.Length < 2) {
            Debug.LogError("ai chg_ai_value配置错误 正确配置: 枚举:下标索引:值");
            return null;
        }

        try{
            _tempResult._m_iIndex = int.Parse(_tempInfoList[0]);
            _tempResult._m_iValue = int.Parse(_tempInfoList[1]);
            if (_tempInfoList.Length > 2) {
                _tempResult._m_sValueVariable = WCGVariableGroupObj.readVariableGroup(_tempInfoList[2], "AI Trigger　Chg　Index高级公式错误：　");
            }

            return _tempResult;
        } catch (Exception e){
            Debug.LogError("ai chg_ai_value配置错误 正确配置: 枚举:下标索引:值");
            return null;
        }
    }
}
