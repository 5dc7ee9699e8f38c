/*
 * Parses the config for the SET_HP effect into a basic value, a rate and an optional formula, all
 * exposed read-only. readVariable returns null, after logging, when fewer than two fields are
 * given or when parsing fails.
 */
using UnityEngine;

// 设置HP值
public class WCGEffectSetHP : _AWCGEffectInfo
{
    private int                     _m_iBasicValue;
    private int                     _m_iRate;
    private WCGVariableGroupObj     _m_sVariableObj;

    public WCGEffectSetHP()
    {
    }

    public int BasicValue       { get { return _m_iBasicValue; } }
    public int Rate             { get { return _m_iRate; } }
    public WCGVariableGroupObj VariableObj      { get { return _m_sVariableObj; } }

    public override EWCGEffectType effectType { get{return EWCGEffectType.SET_HP;} }

    public static WCGEffectSetHP readVariable(string _str)
    {
        WCGEffectSetHP res = new WCGEffectSetHP();

        string[] _strArr = _str.Split(':');
        // The basic value and the rate are both required. A third field is read as a formula, and
        // any later fields are ignored.
        if (_strArr.Length < 2)
        {
            Debug.LogError("效果配置错误 - ADD_SP example: enum:basicValue:rate(:seniorVariable) Error Str: " + _str);
            return null;
        }

        try
        {
            // For example, "100:50" gives a basic value of 100 and a rate of 50, and VariableObj
            // stays null.
            res._m_iBasicValue = int.Parse(_strArr[0]);
            res._m_iRate = int.Parse(_strArr[1]);
            if (_strArr.Length > 2)
            {
                res._m_sVariableObj = WCGVariableGroupObj.readVariableGroup(_strArr[2],"Add_sp 增加能量高级公式错误： ");
            }
            return res;
        }
        catch (System.Exception)
        {
            Debug.LogError("效果配置错误 - ADD_SP example: enum:basicValue:rate(:seniorVariable) Error Str: " + _str);
            return null;
        }
    }
}
