/*
 * Holds a healing effect's base value, power rate and optional custom formula. readVariable reads
 * them from a colon-separated string and the getters expose them. A string that is too short or
 * malformed logs the whole input and returns null.
 */
using System;
using UnityEngine;

public class WCGEffectHeal : _AWCGEffectInfo
{
    private int _m_iBasicValue;//基础值
    private int _m_fPowRate;//计算公式  //基础值 * (1+二级属性（力量）） 

    private WCGVariableGroupObj _m_sVariableObj;//自定义公式
    #region property
    
    public int BaseValue
    {
        get
        {
            return _m_iBasicValue;
        }
    }
    
    public int PowRate
    {
        get
        {
            return _m_fPowRate;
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
            return EWCGEffectType.HEAL;
        }
    }
    #endregion
    
    
    public static WCGEffectHeal readVariable(string _str)
    {
        WCGEffectHeal resObj = new WCGEffectHeal();
        string[] strInfoAry = _str.Split(':');
        
        // Two segments are enough. For example, "50:10" gives BaseValue 50, PowRate 10 and no
        // formula, and a third segment becomes the formula.
        if(strInfoAry.Length < 2)
        {
            
            Debug.LogError("效果配置错误 - Heal example: enum:basicValue:powRate(:seniorVariable) Error Str: " + _str);
            return null;
        }

        try
        {
            // Unlike the log example, index 0 here is already the base value, so no type token may
            // precede it in the string received.
            resObj._m_iBasicValue = int.Parse(strInfoAry[0]);
            resObj._m_fPowRate = int.Parse(strInfoAry[1]);
            if(strInfoAry.Length > 2 )
                resObj._m_sVariableObj = WCGVariableGroupObj.readVariableGroup(strInfoAry[2], "Heal 高级公式错误： " );
            return resObj;
        
        
        }
        catch (Exception ex)
        {
            Debug.LogError("效果配置错误 - Heal example: enum:basicValue:powRate(:seniorVariable) Error Str: " + _str);
            return null;
        }
        
    }
}
