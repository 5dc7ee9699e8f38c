/*
 * Parses a SUMMON_POINT config string into a unit type, an actor id, a base level, a summon point
 * id, optional X and Z position formulas, and an optional level formula. readVariable needs only
 * the first four fields and returns null, after logging, when there are fewer or when any field
 * fails to parse.
 */
using UnityEngine;

// 通过制定召唤点召唤效果
public class WCGEffectSummonPoint : _AWCGEffectInfo
{
    private EWCGUnitType                                _m_eUnitType;
    private long 				                        _m_lActorID;

    private int                                         _m_iLevel;

    private int                                         _m_iPointId;
    private WCGVariableGroupObj                   		_m_sPosX;
    private WCGVariableGroupObj                   		_m_sPosZ;

    private WCGVariableGroupObj                   		_m_sLevelVariable;  // 等级计算公式

    public WCGEffectSummonPoint()
    {
    }

    public EWCGUnitType UnitType     { get { return _m_eUnitType; } }
    public long ActorID         { get { return _m_lActorID; } }
    public int Level            { get { return _m_iLevel; } }

    public int PointId           { get { return _m_iPointId; } }
    public WCGVariableGroupObj PosX         { get { return _m_sPosX; } }
    public WCGVariableGroupObj PosZ         { get { return _m_sPosZ; } }

    public WCGVariableGroupObj LevelVariable { get { return _m_sLevelVariable; } }

    public override EWCGEffectType effectType { get{return EWCGEffectType.SUMMON_POINT;} }

    public static WCGEffectSummonPoint  readVariable(string _str)
    {
        WCGEffectSummonPoint res = new WCGEffectSummonPoint();

        string[] _strArr = _str.Split(':');
        // Only the unit type, actor id, level and point id are required. For example,
        // "<type>:1001:5:2" gives point 2 and leaves PosX, PosZ and LevelVariable null.
        if (_strArr.Length < 4)
        {
            Debug.LogError("效果配置错误 - summon_point example: enum:type:actorId:level:pos_index:pos_x:pos_z(:level_calc) Error Str: " + _str);
            return null;
        }

        try
        {
            res._m_eUnitType = (EWCGUnitType)System.Enum.Parse(typeof(EWCGUnitType), _strArr[0], true);
            res._m_lActorID = long.Parse(_strArr[1]);
            res._m_iLevel = int.Parse(_strArr[2]);
            // The point id is read before any position formula, so it is always set on a non-null
            // result.
            res._m_iPointId = int.Parse(_strArr[3]);

            // The optional fields have fixed positions: X is the fifth field, Z the sixth and the
            // level formula the seventh. A level formula therefore needs both position fields
            // before it.
            if (_strArr.Length > 4)
            {
                res._m_sPosX = WCGVariableGroupObj.readVariableGroup(_strArr[4], "summon 坐标X高级公式错误： ");
            }

            if (_strArr.Length > 5)
            {
                res._m_sPosZ = WCGVariableGroupObj.readVariableGroup(_strArr[5], "summon 坐标Z高级公式错误： ");
            }

            if (_strArr.Length > 6)
            {
                res._m_sLevelVariable = WCGVariableGroupObj.readVariableGroup(_strArr[6], "summon 等级高级公式错误： ");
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
