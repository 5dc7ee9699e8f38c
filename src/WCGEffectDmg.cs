/*
 * Holds a damage effect's damage type, base value, two attribute scaling rates and an optional
 * custom formula. readVariable reads them positionally from a colon-separated config string. The
 * constructor zeroes the numbers and clears the formula, so missing optional data reads as 0 or
 * null. Any short or malformed string is logged in full and returns null.
 */
using System;
using UnityEngine;

public class WCGEffectDmg : _AWCGEffectInfo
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
            return EWCGEffectType.DMG;
        }
    }
    #endregion
    
    
    protected WCGEffectDmg()
    {
        _m_iBasicValue = 0;
        _m_fAttRate = 0;
        _m_fPowRate = 0;
        _m_sVariableObj = null;
    }
    
    

    public static WCGEffectDmg readVariable(string _str)
    {
        WCGEffectDmg resObj = new WCGEffectDmg();
        string[] strInfoAry = _str.Split(':');
        
        // For "<type>:100:50:20" the result has BaseValue 100, AttRate 50, PowRate 20 and no
        // formula. Fewer than four segments never reaches the parsing step.
        if(strInfoAry.Length < 4)
        {
            Debug.LogError("效果配置错误 - Dmg example: enum:dmg_type:basicValue:attRate:powRate(:seniorVariable) Error Str: " + _str);
            return null;
        }

        try
        {
            // Fields are assigned one by one, so an exception leaves a partly filled object. The
            // catch returns null, and that object is dropped.
            resObj._m_eDmgType  = (EWCGDmgType)Enum.Parse(typeof(EWCGDmgType), strInfoAry[0], true);
            resObj._m_iBasicValue = int.Parse(strInfoAry[1]);
            resObj._m_fAttRate = int.Parse(strInfoAry[2]);
            resObj._m_fPowRate = int.Parse(strInfoAry[3]);
            if(strInfoAry.Length > 4 )
                resObj._m_sVariableObj = WCGVariableGroupObj.readVariableGroup(strInfoAry[4], "Dmg 高级公式错误： " );
            return resObj;
        
        }
        catch (Exception ex)
        {
            Debug.LogError("效果配置错误 - Dmg example: enum:dmg_type:basicValue:attRate:powRate(:seniorVariable) Error Str: " + _str);
            return null;
        }
        
    }
}
