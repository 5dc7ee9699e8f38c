/*
 * Parses the config for the SET_CITY_LV effect into a basic integer value and an optional formula.
 * readVariable returns null, after logging, if the first field is not a valid integer.
 */
using UnityEngine;

// 设置登城的等级
public class WCGEffectSetCityLevel : _AWCGEffectInfo
{
    private int 					_m_iBasicValue;
    private WCGVariableGroupObj     _m_sValueVariable;

    public WCGEffectSetCityLevel()
    {
    }

    // 基础数值
    public int BaseValue { 	get {return _m_iBasicValue; } 	}

    // 高级数值
    public WCGVariableGroupObj ValueVariable	{ 	get {return _m_sValueVariable; } 	}

    public override EWCGEffectType effectType { get{return EWCGEffectType.SET_CITY_LV;} }

    public static WCGEffectSetCityLevel readVariable(string _str)
    {
        WCGEffectSetCityLevel res = new WCGEffectSetCityLevel();

        string[] _strArr = _str.Split(':');
        // There is no length check because Split always gives at least one part. Empty or
        // non-numeric text therefore fails in int.Parse, and the catch below handles it.
        try
        {
            res._m_iBasicValue = int.Parse(_strArr[0]);
            if (_strArr.Length > 1)
            {
                res._m_sValueVariable = WCGVariableGroupObj.readVariableGroup(_strArr[1], "Set_city_lv 高级公式错误： ");
            }
            return res;
        }
        catch (System.Exception)
        {
            Debug.LogError("效果配置错误 - Set_City_Lv example: enum:basicValue(:seniorVariable) Error Str: " + _str);
            return null;
        }
    }
}
