/*
 * Turns a plain numeric string into an effect naming a target background music index, reporting
 * CHG_BK_MUSIC as its type.
 */
using UnityEngine;

public class WCGEffectChgBackGroundMusic : _AWCGEffectInfo
{
	private long _m_lTargetMusicIndex = 0L;
	
	public WCGEffectChgBackGroundMusic ()
	{
	}
	
	public long TargetMusicIndex{get{
			return _m_lTargetMusicIndex;
		}}
	
	public override EWCGEffectType effectType {
		get {
			return EWCGEffectType.CHG_BK_MUSIC;
		}
	}

	public static WCGEffectChgBackGroundMusic readVariable(string _str)
	{
		WCGEffectChgBackGroundMusic result = new WCGEffectChgBackGroundMusic();
		
		try
		{
			// A bad string is only logged. The effect is still returned with index 0, so callers
			// never receive null from this reader.
			result._m_lTargetMusicIndex = long.Parse(_str);
		}
		catch(System.Exception)
		{
			Debug.LogError( "Error Format for WCGEffectChgBackGroundMusic -  example: long.... Error Str: " + _str );
		}
		
		return result;
	}
}
