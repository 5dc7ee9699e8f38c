/*
 * Parses a SUMMON_POINT_SHARE config string into a unit type, an actor id, a base level, a summon
 * point id, optional X and Z position formulas, and an optional level formula. The layout matches
 * the point-based summon. readVariable needs the first four fields and returns null, after
 * logging, when there are fewer or when parsing fails.
 */
using UnityEngine;

// 通过制定召唤点召唤效果 同队共享等级有合体
public class WCGEffectSummonPointShare : _AWCGEffectInfo
{
    private EWCGUnitType                                  _m_eUnitType;
    private long 				                          _m_lActorID;

    private int                                           _m_iLevel;

    private int                                         _m_iPointId;
    private WCGVariableGroupObj                   		_m_sPosX;
    private WCGVariableGroupObj                   		_m_sPosZ;

    private WCGVariableGroupObj                   		_m_sLevelVariable;  // 等级计算公式

    public WCGEffectSummonPointShare()
    {
    }

    public EWCGUnitType UnitType     { get { return _m_eUnitType; } }
    public long ActorID         { get { return _m_lActorID; } }
    public int Level            { get { return _m_iLevel; } }

    public int PointId           { get { return _m_iPointId; } }
    public WCGVariableGroupObj PosX         { get { return _m_sPosX; } }
    public WCGVariableGroupObj PosZ         { get { return _m_sPosZ; } }

    public WCGVariableGroupObj LevelVariable { get { return _m_sLevelVariable; } }

    public override EWCGEffectType effectType { get{return EWCGEffectType.SUMMON_POINT_SHARE;} }

    public static WCGEffectSummonPointShare  readVariable(string _str)
    {
        WCGEffectSummonPointShare res = new WCGEffectSummonPointShare();

        string[] _strArr = _str.Split(':');
        // Only the first four fields are required. For example, "<type>:1001:5:2" gives point id
        // 2, and every formula stays null.
        if (_strArr.Length < 4)
        {
            Debug.LogError("效果配置错误 - summon_point_share example: enum:type:actorId:level:pos_index:pos_x:pos_z(:level_calc) Error Str: " + _str);
            return null;
        }

        try
        {
            // The unit type name is matched ignoring case. An unknown name throws and ends in the
            // catch below.
            res._m_eUnitType = (EWCGUnitType)System.Enum.Parse(typeof(EWCGUnitType), _strArr[0], true);
            res._m_lActorID = long.Parse(_strArr[1]);
            res._m_iLevel = int.Parse(_strArr[2]);
            res._m_iPointId = int.Parse(_strArr[3]);

            // The optional fields are positional: X is the fifth field, Z the sixth and the level
            // formula the seventh. To give a level formula, both position fields must also be
            // present.
            if (_strArr.Length > 4)
            {
                res._m_sPosX = WCGVariableGroupObj.readVariableGroup(_strArr[4], "summon_point_share 坐标X高级公式错误： ");
            }

            if (_strArr.Length > 5)
            {
                res._m_sPosZ = WCGVariableGroupObj.readVariableGroup(_strArr[5], "summon_point_share 坐标Z高级公式错误： ");
            }

            if (_strArr.Length > 6)
            {
                res._m_sLevelVariable = WCGVariableGroupObj.readVariableGroup(_strArr[6], "summon_point_share 等级高级公式错误： ");
            }

            return res;
        }
        catch (System.Exception)
        {
            Debug.LogError("效果配置错误 - summon_point_share example: enum:type:actorId:level:pos_x:pos_z(:level_calc) Error Str: " + _str);
            return null;
        }
    }
}
