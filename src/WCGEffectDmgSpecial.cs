/*
 * Holds a special damage effect that, unlike the other damage parsers here, also carries an attack
 * type ahead of the damage type. readVariable reads the attack type, damage type, base value, two
 * rates and an optional formula in that order from a colon-separated string. Getters expose them.
 * Invalid input is logged and returns null.
 */
using System;
using UnityEngine;

public class WCGEffectDmgSpecial : _AWCGEffectInfo
{
    private EWCGAttackType _m_eAtkType;//攻击类型
    private EWCGDmgType _m_eDmgType;//如果为真实值则计算修正 //小于0计算修正 
    private int _m_iBasicValue;//基础值
    private int _m_fAttRate;//计算公式  //基础值 * (Num1+一级属性（对应当前攻击类型）） 
    private int _m_fPowRate;//计算公式  //基础值 * (Num1+二级属性（力量）） 

    private WCGVariableGroupObj _m_sVariableObj;//自定义公式
    #region property
    
    public EWCGAttackType AtkType
    {
        get
        {
            return _m_eAtkType;
        }
    }
    
    public EWCGDmgType DmgType
    {
        get
        {
            return _m_eDmgType;
        }
    }
    
    public int BaseValue
    {
        get
        {
            return _m_iBasicValue;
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
            return EWCGEffectType.DMG_S;
        }
    }
    #endregion
    
    
    /// <summary>
    /// Both enums start as NONE and the numbers as 0. A returned object has all of them
    /// overwritten, because readVariable discards the object on any failure.
    /// </summary>
    protected WCGEffectDmgSpecial()
    {
        _m_iBasicValue = 0;
        _m_eAtkType = EWCGAttackType.NONE;
        _m_eDmgType = EWCGDmgType.NONE;
        _m_fAttRate = 0;
        _m_fPowRate = 0;
        _m_sVariableObj = null;
    }
    
    
    public static WCGEffectDmgSpecial readVariable(string _str)
    {
        WCGEffectDmgSpecial resObj = new WCGEffectDmgSpecial();
        string[] strInfoAry = _str.Split(':');
        
        // Indexes 0 to 4 are read unconditionally, so five segments are the minimum and index 5 is
        // the optional formula. For example, "<atk>:<dmg>:100:50:20" gives BaseValue 100, AttRate
        // 50, PowRate 20.
        if(strInfoAry.Length < 5)
        {
            
            Debug.LogError("效果配置错误 - DmgS example: enum:attack_type:dmg_type:basicValue:attRate:powRate(:seniorVariable) Error Str: " + _str);
            return null;
        }

        try
        {
            // Both enum names are matched without regard to case. Because the attack type occupies
            // index 0, every later field sits one position further right than in WCGEffectDmg.
            resObj._m_eAtkType = (EWCGAttackType)Enum.Parse(typeof(EWCGAttackType), strInfoAry[0], true);
            resObj._m_eDmgType  = (EWCGDmgType)Enum.Parse(typeof(EWCGDmgType), strInfoAry[1], true);
            resObj._m_iBasicValue = int.Parse(strInfoAry[2]);
            resObj._m_fAttRate = int.Parse(strInfoAry[3]);
            resObj._m_fPowRate = int.Parse(strInfoAry[4]);
            if(strInfoAry.Length > 5 )
                resObj._m_sVariableObj = WCGVariableGroupObj.readVariableGroup(strInfoAry[5], "dmg_s 高级公式错误： " );
            return resObj;
        
        
        }
        catch (Exception ex)
        {
            Debug.LogError("效果配置错误 - DmgS example: enum:attack_type:dmg_type:basicValue:attRate:powRate(:seniorVariable) Error Str: " + _str);
            return null;
        }
        
    }
}
