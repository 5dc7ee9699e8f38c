/*
 * Describes a unit-spawning effect. readVariable splits a colon-separated config string into unit
 * type, actor ID, level, X and Z position formulas, and an optional count and level formula. The
 * getters then expose these values unchanged. Too few segments, or any exception while parsing,
 * logs the string and returns null, so callers get either a filled object or nothing.
 */
using System;
using UnityEngine;

public class WCGEffectCreate : _AWCGEffectInfo
{
    private EWCGUnitType _m_eUnitType;
    private long _m_lActorID;
    private int _m_iLevel;
    private WCGVariableGroupObj _m_sPosX;//格式clac(规则类型，x1)
    private WCGVariableGroupObj _m_sPosZ;//格式clac(规则类型，Z1)
    /// <summary>
    /// Defaults to 1 when the config omits the sixth segment. For example, "T:1001:3:px:pz" spawns
    /// one unit and "T:1001:3:px:pz:4" spawns four.
    /// </summary>
    private int _m_iCount = 1;
    private WCGVariableGroupObj _m_sLevelVariable;


    #region property
    public EWCGUnitType UnitType
    {
        get
        {
            return _m_eUnitType;
        }
    }
    
    public long ActorID
    {
        get
        {
            return _m_lActorID;
        }
    }
    
    public int Level
    {
        get
        {
            return _m_iLevel;
        }
    }
    
    public WCGVariableGroupObj PosX
    {
        get
        {
            return _m_sPosX;
        }
    }
    
    public WCGVariableGroupObj PosZ
    {
        get
        {
            return _m_sPosZ;
        }
    }
    
    public int count
    {
        get
        {
            return _m_iCount;
        }
    }
    
    public WCGVariableGroupObj LevelVariable
    {
        get
        {
            return _m_sLevelVariable;
        }
    }
    
    public override EWCGEffectType effectType
    {
        get
        {
            return EWCGEffectType.CREATE;
        }
    }
    #endregion
    

        

    public static WCGEffectCreate readVariable(string _str)
    {
        WCGEffectCreate resObj = new WCGEffectCreate();
        string[] strInfoAry = _str.Split(':');
        
        // Five segments are required because indexes 0 to 4 (type, actor, level, X, Z) are read
        // unconditionally. Count and level formula are positional, so a level formula cannot be
        // given without a count before it.
        if(strInfoAry.Length < 5)
        {
            
            Debug.LogError("效果配置错误 - summon example: enum:type:actorId:level:pos_x:pos_z(:count:level_calc) Error Str: " + _str);
            return null;
        }

        try
        {
            // The name is matched without regard to case. An unknown name throws, and the catch
            // below handles it.
            resObj._m_eUnitType = (EWCGUnitType)Enum.Parse(typeof(EWCGUnitType), strInfoAry[0], true);
            resObj._m_lActorID = long.Parse(strInfoAry[1]);
            resObj._m_iLevel = int.Parse(strInfoAry[2]);
            resObj._m_sPosX = WCGVariableGroupObj.readVariableGroup(strInfoAry[3], "summon 坐标X高级公式错误： ");
            resObj._m_sPosZ = WCGVariableGroupObj.readVariableGroup(strInfoAry[4], "summon 坐标Z高级公式错误： ");

            if (strInfoAry.Length > 5)
            {
                resObj._m_iCount = int.Parse(strInfoAry[5]);
            }


            if (strInfoAry.Length > 6)
            {
                resObj._m_sLevelVariable = WCGVariableGroupObj.readVariableGroup(strInfoAry[6], "summon 等级高级公式错误： ");
            }
            return resObj;
        }
        catch (Exception ex)
        {
            Debug.LogError("效果配置错误 - create example: enum:type:actorId:level:pos_x:pos_z(:count:level_calc) Error Str: " + _str);
            return null;
        }
        
    }
}
