/*
 * Builds a SET_SP_ACTOR_V AI trigger from a colon-separated config string. read parses the first
 * three fields, in order, as the actor id, the index and the value, and may read a fourth field as
 * a variable-group formula. A field count under three, or any parse exception, logs the string and
 * returns null rather than a partly filled object.
 */
using UnityEngine;
using System;
using System.Xml.Serialization;

public class WCGAITriggerSetSpActorValue : _AWCGBasicAITrigger
{
	private long				_m_lActorId;
	private int					_m_iIndex;		
	private int					_m_iValue;	
	private WCGVariableGroupObj	_m_sValueVariable;
	
	public WCGAITriggerSetSpActorValue()
	{

	}

	public long actorId
	{
		get { return _m_lActorId; }
	}
	public int Index
	{
		get { return _m_iIndex; }
	}
	
	public int Value
	{
		get { return _m_iValue; }
	}
	
	public WCGVariableGroupObj ValueVariable
	{
		get { return _m_sValueVariable; }
	}
	
	public override EWCGAITriggerType triggerType
	{
		get { return EWCGAITriggerType.SET_SP_ACTOR_V; }
	}

	public static WCGAITriggerSetSpActorValue read(string _infoStr)
	{
		WCGAITriggerSetSpActorValue _obj = new WCGAITriggerSetSpActorValue();
		string[] arrInfo = _infoStr.Split(new char[] { ':' });
		if (arrInfo.Length < 3) {
			Debug.LogError("ai SET_SP_ACTOR_V配置错误 正确配置: 枚举:下标索引:值");
			return null;
		}

		try {			
			_obj._m_lActorId		= long.Parse(arrInfo[0]);
			_obj._m_iIndex			= int.Parse(arrInfo[1]);
			_obj._m_iValue			= int.Parse(arrInfo[2]);
			
			// The fourth field is optional; without it ValueVariable stays null.
			if (arrInfo.Length > 3) {
				_obj._m_sValueVariable = WCGVariableGroupObj.readVariableGroup(arrInfo[3], "AI Trigger　Chg　Index高级公式错误：　");
			}
			
			return _obj;

		} catch (Exception) {
			Debug.LogError("ai SET_SP_ACTOR_V配置错误 正确配置: 枚举:下标索引:值");
		}
		return null;
	}
}
