/*
 * Holds a SET_AI_V trigger with an index, an integer value and an optional value formula, read
 * from index:value(:formula) text. Its parsing rules match the CHG_AI_VALUE trigger's. read
 * returns null after logging when fewer than two parts exist or any parsing step throws.
 */
using System;
using UnityEngine;

public class WCGAITriggerSetIndexValue : _AWCGBasicAITrigger
{
    private int _m_iIndex;
    private int _m_iValue;

    private WCGVariableGroupObj _m_sValueVariable;

    public WCGAITriggerSetIndexValue()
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
            return EWCGAITriggerType.SET_AI_V;
        }
    }

    /// <summary>
    /// For example, "0:10" gives Index 0, Value 10 and a null ValueVariable. A third part goes to
    /// WCGVariableGroupObj.readVariableGroup, and further parts are ignored.
    /// </summary>
    public static WCGAITriggerSetIndexValue read(string _infoStr)
    {
        WCGAITriggerSetIndexValue _tempResult = new WCGAITriggerSetIndexValue();

        string[] _tempInfoList = _infoStr.Split(':');
        if (_tempInfoList.Length < 2) {
            Debug.LogError("ai set_ai_value配置错误 正确配置: 枚举:下标索引:值");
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
            Debug.LogError("ai set_ai_value配置错误 正确配置: 枚举:下标索引:值");
            return null;
        }
    }
}
