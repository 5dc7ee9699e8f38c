/*
 * Wraps a single race skill id, parsed from a plain numeric string, in an effect that reports
 * ADD_RACE_SKILL.
 */
using UnityEngine;

public class WCGEffectAddRaceSkill : _AWCGEffectInfo
{
	private long _m_lRaceSkillId = 0L;

	public WCGEffectAddRaceSkill ()
	{
	}
	
	public long RaceSkillId{get{
			return _m_lRaceSkillId;
		}}

	public override EWCGEffectType effectType {
		get {
			return EWCGEffectType.ADD_RACE_SKILL;
		}
	}

	public static WCGEffectAddRaceSkill readVariable(string _str)
	{
		WCGEffectAddRaceSkill result = new WCGEffectAddRaceSkill();
		
		try
		{
			// A bad string is only logged. The object is still returned, with the id left at 0, so
			// this reader never gives null.
			result._m_lRaceSkillId = long.Parse(_str);
		}
		catch(System.Exception)
		{
			Debug.LogError( "Error Format for WCGEffectAddRaceSkill -  example: long.... Error Str: " + _str );
		}
		
		return result;
	}
}
