/*
 * Parses the config for the SET_AI_V effect into an index, a value and an optional formula, all
 * exposed read-only. readVariable returns null, after logging, when fewer than two fields are
 * given or a field fails to parse.
 */
using UnityEngine;

// 设置AI所需数值的部分功能
public class WCGEffectSetAiValue : _AWCGEffectInfo
{
    private int                         _m_iIndex;
    private int                         _m_iValue;
    private WCGVariableGroupObj         _m_sVariableObj;

    public WCGEffectSetAiValue()
    {
    }

    public WCGVariableGroupObj VariableObj      { get { return _m_sVariableObj; } }
    public int index                            { get { return _m_iIndex; } }
    public int Value                            { get { return _m_iValue; } }

    public override EWCGEffectType effectType { get{return EWCGEffectType.SET_AI_V;} }

    public static WCGEffectSetAiValue readVariable(string _str)
    {
        WCGEffectSetAiValue res = new WCGEffectSetAiValue();

        string[] _strArr = _str.Split(':');
        // Both the index and the value are required. A third field, when present, is read as a
        // formula, and anything after it is ignored.
        if (_strArr.Length < 2)
        {
            Debug.LogError("效果配置错误 - SetAiValue example: enum:target_type:IndexValue:value:seniorVariable Error Str: " + _str);
            return null;
        }

        try
        {
            // For example, "3:100" gives index 3 and value 100, and VariableObj stays null.
            res._m_iIndex = int.Parse(_strArr[0]);
            res._m_iValue = int.Parse(_strArr[1]);
            if (_strArr.Length > 2)
            {
                res._m_sVariableObj = WCGVariableGroupObj.readVariableGroup(_strArr[2],"SetAIValue 高级公式错误： ");
            }
            return res;
        }
        catch (System.Exception)
        {
            Debug.LogError("效果配置错误 - SetAiValue example: enum:target_type:IndexValue:value:seniorVariable Error Str: " + _str);
            return null;
        }
    }
}
