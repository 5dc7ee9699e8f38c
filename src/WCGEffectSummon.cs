/*
 * Parses a SUMMON config string into a unit type, an actor id, a base level, formulas for the X
 * and Z position, and an optional level formula. readVariable returns null, after logging, when
 * fewer than five fields are given or when any parse or formula read throws.
 */
using UnityEngine;

// 召唤效果
public class WCGEffectSummon : _AWCGEffectInfo
{
    private EWCGUnitType                                 _m_eUnitType;
    private long 				                        _m_lActorID;

    private int                                          _m_iLevel;

    private WCGVariableGroupObj                   		_m_sPosX;
    private WCGVariableGroupObj                   		_m_sPosZ;

    private WCGVariableGroupObj                   		_m_sLevelVariable;  // 等级计算公式

    public WCGEffectSummon()
    {
    }

    public EWCGUnitType UnitType     { get { return _m_eUnitType; } }
    public long ActorID         { get { return _m_lActorID; } }
    public int Level            { get { return _m_iLevel; } }

    public WCGVariableGroupObj PosX         { get { return _m_sPosX; } }
    public WCGVariableGroupObj PosZ         { get { return _m_sPosZ; } }

    public WCGVariableGroupObj LevelVariable { get { return _m_sLevelVariable; } }

    public override EWCGEffectType effectType { get{return EWCGEffectType.SUMMON;} }

    public static WCGEffectSummon  readVariable(string _str)
    {
        WCGEffectSummon res = new WCGEffectSummon();

        string[] _strArr = _str.Split(':');
        // All five fields from the unit type through the Z position are required. The sixth field,
        // the level formula, is optional.
        if (_strArr.Length < 5)
        {
            Debug.LogError("效果配置错误 - summon example: enum:type:actorId:level:pos_x:pos_z(:level_calc) Error Str: " + _str);
            return null;
        }

        try
        {
            // The unit type is matched by enum name, ignoring case. An unknown name throws here
            // and is turned into a logged null by the catch.
            res._m_eUnitType = (EWCGUnitType)System.Enum.Parse(typeof(EWCGUnitType), _strArr[0], true);
            res._m_lActorID = long.Parse(_strArr[1]);
            res._m_iLevel = int.Parse(_strArr[2]);
            // Both position formulas are always read, so PosX and PosZ are set on every non-null
            // result, unlike in the point-based summon parsers.
            res._m_sPosX = WCGVariableGroupObj.readVariableGroup(_strArr[3], "summon 坐标X高级公式错误： ");
            res._m_sPosZ = WCGVariableGroupObj.readVariableGroup(_strArr[4], "summon 坐标Z高级公式错误： ");

            if (_strArr.Length > 5)
            {
                res._m_sLevelVariable = WCGVariableGroupObj.readVariableGroup(_strArr[5], "summon 等级高级公式错误： ");
            }

            return res;
        }
        catch (System.Exception)
        {
            Debug.LogError("效果配置错误 - summon example: enum:type:actorId:level:pos_x:pos_z(:level_calc) Error Str: " + _str);
            return null;
        }
    }
}
