/*
 * Parses "unitType:actorId:level(:levelFormula)" into an effect that changes a unit to another
 * actor at a given level, with an optional formula group for the level. Parsing is all-or-nothing:
 * a short or malformed string logs the expected format and yields null.
 */
using UnityEngine;
using System;

public class WCGEffectChgActor : _AWCGEffectInfo
{
    private EWCGUnitType _m_eUnitType;
    private long _m_lActorID;
    private int _m_iLevel;
	
	private WCGVariableGroupObj _m_sLevelVariable;

	public WCGEffectChgActor()
	{
	}

	public EWCGUnitType UnitType{get{
				return _m_eUnitType;
		}}

	public long ActorID{get{
				return _m_lActorID;
		}}

	public int Level{get{
				return _m_iLevel;
		}}
	
	public WCGVariableGroupObj LevelVariable{get{
				return _m_sLevelVariable;
		}}

    public override EWCGEffectType effectType
    {
        get
        {
            return EWCGEffectType.CHG_ACTOR;
        }
    }

    public static WCGEffectChgActor readVariable(string _str)
    {
        WCGEffectChgActor result = new WCGEffectChgActor();
        string[] strArr = _str.Split(':');

        // Three fields are needed here, one more than the resource and energy readers, because
        // unit type, actor id and level are all mandatory.
        if (strArr.Length < 3)
        {
            Debug.LogError("效果配置错误 - summon example: enum:type:actorId:level:pos_x:pos_z(:level_calc) Error Str: " + _str);
            return null;
        }

        try
        {
            // The unit type is matched by member name without regard to case, so a lower-case
            // spelling of a member still parses.
            result._m_eUnitType = (EWCGUnitType)Enum.Parse(typeof(EWCGUnitType), strArr[0], true );
            result._m_lActorID = long.Parse(strArr[1]);
            result._m_iLevel = int.Parse(strArr[2]);

            if (strArr.Length > 3)
            {
                // The formula is read from the fourth part only. Any later parts are not looked
                // at.
                result._m_sLevelVariable = WCGVariableGroupObj.readVariableGroup(strArr[3], "summon 召唤对象等级高级公式错误： ");
            }

            return result;
        }
        catch (Exception)
        {
            Debug.LogError("效果配置错误 - summon example: enum:type:actorId:level:pos_x:pos_z(:level_calc) Error Str: " + _str);
            return null;
        }
    }
}
