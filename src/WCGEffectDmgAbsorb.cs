/*
 * Carries the inputs of the DMG_X damage effect: damage type, base value, attack and power rates,
 * and an optional formula. readVariable fills them from a colon-separated string in fixed order,
 * and the getters expose them. The constructor presets zeroes and a null formula, which optional
 * parts fall back to. Malformed input is logged and becomes null.
 */
using System;
using UnityEngine;

public class WCGEffectDmgAbsorb : _AWCGEffectInfo
{
    private int _m_iBasicValue;//基础值
    private EWCGDmgType _m_eDmgType;//如果为真实值则计算修正 //小于0计算修正 
    private int _m_fAttRate;//计算公式  //基础值 * (1+一级属性（对应当前攻击类型）） 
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
    
    public EWCGDmgType DmgType
    {
        get
        {
            return _m_eDmgType;
        }
    }
    
    public int AttRate
    {
        get
        {
            return _m_fAttRate;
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
            return EWCGEffectType.DMG_X;
        }
    }
    #endregion
    
    
    protected WCGEffectDmgAbsorb()
    {
        _m_iBasicValue = 0;
        _m_fAttRate = 0;
        _m_fPowRate = 0;
        _m_sVariableObj = null;
    }
    
    
    public static WCGEffectDmgAbsorb readVariable(string _str)
    {
        WCGEffectDmgAbsorb resObj = new WCGEffectDmgAbsorb();
        string[] strInfoAry = _str.Split(':');
        
        // Indexes 0 to 3 are mandatory and index 4 is optional. For example, "<type>:80:10:0"
        // gives BaseValue 80, AttRate 10, PowRate 0, and VariableObj stays null.
        if(strInfoAry.Length < 4)
        {
            
            Debug.LogError("效果配置错误 - Dmg_n example: enum:dmg_type:basicValue:attRate:powRate(:seniorVariable) Error Str: " + _str);
            return null;
        }

        try
        {
            // An unknown type name, a non-integer number or an int overflow throws here. The catch
            // below turns any of these into a logged null, never a partial object.
            resObj._m_eDmgType  = (EWCGDmgType)Enum.Parse(typeof(EWCGDmgType), strInfoAry[0], true);
            resObj._m_iBasicValue = int.Parse(strInfoAry[1]);
            resObj._m_fAttRate = int.Parse(strInfoAry[2]);
            resObj._m_fPowRate = int.Parse(strInfoAry[3]);
            if(strInfoAry.Length > 4 ) 
                resObj._m_sVariableObj = WCGVariableGroupObj.readVariableGroup(strInfoAry[4], "Dmg_n 高级公式错误： " );
            return resObj;
        
        
        }
        catch (Exception ex)
        {
            Debug.LogError("效果配置错误 - Dmg_n example: enum:dmg_type:basicValue:attRate:powRate(:seniorVariable) Error Str: " + _str);
            return null;
        }
        
    }
}
