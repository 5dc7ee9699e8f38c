/*
 * Holds the base value, rate and optional formula of an SP-removal effect. readVariable parses
 * them in order from a colon-separated string and the getters expose them. Invalid input is logged
 * and returns null.
 */
using System;
using UnityEngine;

/// <summary>
/// 移除SP
/// </summary>
public class WCGEffectRemoveSP : _AWCGEffectInfo
{
    private int _m_iBasicValue;
    private int _m_iRate;
    private WCGVariableGroupObj _m_sVariableObj;
    #region property
    
    public int BasicValue
    {
        get
        {
            return _m_iBasicValue;
        }
    }
    
    public int Rate
    {
        get
        {
            return _m_iRate;
        }
    }
    
    public WCGVariableGroupObj VariableObj
    {
        get
        {
            return _m_sVariableObj;
        }
    }
    
    public override EWCGEffectType effectType
    {
        get
        {
            return EWCGEffectType.RMV_SP;
        }
    }
    #endregion
    

        

    public static WCGEffectRemoveSP readVariable(string _str)
    {
        WCGEffectRemoveSP obj = new WCGEffectRemoveSP();
        string[] strInfoAry = _str.Split(':');
        
        // Base value and rate are both required. For example, "40:5" gives BasicValue 40, Rate 5
        // and a null formula.
        if(strInfoAry.Length < 2)
        {
            
            Debug.LogError("效果配置错误 - Rmv_sp example: enum:basicValue:rate(:seniorVariable) Error Str: " + _str);
            return null;
        }

        try
        {
            // Index 0 is already the base value here, so the type token in the log example must be
            // stripped before the string arrives.
            obj._m_iBasicValue = int.Parse(strInfoAry[0]);
            obj._m_iRate = int.Parse(strInfoAry[1]);
            if(strInfoAry.Length > 2 )
                obj._m_sVariableObj = WCGVariableGroupObj.readVariableGroup(strInfoAry[2], "Rmv_sp 高级公式错误： " );
            return obj;
        }
        catch (Exception ex)
        {
            Debug.LogError("效果配置错误 - Rmv_sp example: enum:basicValue:rate(:seniorVariable) Error Str: " + _str);
            return null;
        }
        
    }
}
