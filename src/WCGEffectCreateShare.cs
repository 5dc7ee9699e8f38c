/*
 * Holds the settings of a shared unit-creation effect, reported as CREATE_SHARE. readVariable
 * fills every field from one colon-separated string: unit type, actor ID, level, X and Z formulas,
 * then an optional count and level formula. The getters only read the fields back. A short or
 * malformed string is logged in full and produces null.
 */
using System;
using UnityEngine;

public class WCGEffectCreateShare : _AWCGEffectInfo
{
    private EWCGUnitType _m_eUnitType;
    private long _m_lActorID;
    private int _m_iLevel;
    private WCGVariableGroupObj _m_sPosX;//格式clac(规则类型，x1)
    private WCGVariableGroupObj _m_sPosZ;//格式clac(规则类型，Z1)
    /// <summary>
    /// The field initializer supplies 1, which holds whenever index 5 is absent. With
    /// "T:1001:3:px:pz:2" it becomes 2.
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
            return EWCGEffectType.CREATE_SHARE;
        }
    }
    #endregion
    

        

    public static WCGEffectCreateShare readVariable(string _str)
    {
        WCGEffectCreateShare obj = new WCGEffectCreateShare();
        string[] strInfoAry = _str.Split(':');
        
        // Indexes 0 to 4 are read without further checks, so fewer than five segments is rejected
        // here. Segments after that are optional but must keep their order.
        if(strInfoAry.Length < 5)
        {
            
            Debug.LogError("效果配置错误 - create_share example: enum:type:actorId:level:pos_x:pos_z(:count:level_calc) Error Str: " + _str);
            return null;
        }

        try
        {
            // Each assignment runs in order, so an exception partway through leaves earlier fields
            // set. The catch still returns null, and that partial object is dropped.
            obj._m_eUnitType = (EWCGUnitType)Enum.Parse(typeof(EWCGUnitType), strInfoAry[0], true);
            obj._m_lActorID = long.Parse(strInfoAry[1]);
            obj._m_iLevel = int.Parse(strInfoAry[2]);
            obj._m_sPosX = WCGVariableGroupObj.readVariableGroup(strInfoAry[3], "create_share 坐标X高级公式错误： ");
            obj._m_sPosZ = WCGVariableGroupObj.readVariableGroup(strInfoAry[4], "create_share 坐标Z高级公式错误： ");

            if (strInfoAry.Length > 5)
            {
                obj._m_iCount = int.Parse(strInfoAry[5]);
            }


            if (strInfoAry.Length > 6)
            {
                obj._m_sLevelVariable = WCGVariableGroupObj.readVariableGroup(strInfoAry[6], "create_share 等级高级公式错误： ");
            }
            return obj;
        }
        catch (Exception ex)
        {
            Debug.LogError("效果配置错误 - create_share example: enum:type:actorId:level:pos_x:pos_z(:count:level_calc) Error Str: " + _str);
            return null;
        }
        
    }
}
