/*
 * Defines four formula variables, each read by a static readVariable from one '@'-separated string
 * into a target type, ids, an index or a nested variable group. The constructors are protected, so
 * outside subclasses these objects come only from readVariable, which logs and returns null when
 * the text is short or fails to parse. WCGVariableOwnerValue nests another formula by handing its
 * remainder to WCGVariableGroupObj.readVariableGroup.
 */
using System;
using UnityEngine;


/// <summary>
/// 角色属性.
/// </summary>
public class WCGVariableActorValue : _AWCGBasicVariableObj
{
	private EWCGEffectTargetType	_m_eTargetType;
	private int						_m_iIndex;	//1基

	protected WCGVariableActorValue()
	{
		// Stays 0 until readVariable parses a value.
		_m_iIndex = 0;
	}
	
	public EWCGEffectTargetType TargetType
	{
		get { return _m_eTargetType; }
	}
	
	public int index
	{
		get { return _m_iIndex; }
	}
	
	public override EWCGVariableType variableType
	{
		get { return EWCGVariableType.ACTOR_VALUE; }
	}
	
	public static WCGVariableActorValue readVariable(string _str)
	{
		WCGVariableActorValue _obj = new WCGVariableActorValue();
		
		// Needs target@index. For "name@2", the first part is parsed as an EWCGEffectTargetType
		// name ignoring case, and the index is 2. Fields after the second are ignored.
		string[] arrInfo = _str.Split(new char[] { '@' });
		if (arrInfo.Length < 2) {
			Debug.LogError("高级公式配置错误 - ACTOR_VALUE " +
				" example: enum:target:index"+
				" Error Str: " + _str );
			return null;
		}
		try {			
			_obj._m_eTargetType		= (EWCGEffectTargetType)Enum.Parse(typeof(EWCGEffectTargetType), arrInfo[0], true);
			_obj._m_iIndex			= int.Parse(arrInfo[1]);
			return _obj;		
		} catch (Exception) {
			Debug.LogError("高级公式配置错误 - ACTOR_VALUE " +
				" example: enum:target:index"+
				" Error Str: " + _str );
		}
		return null;
	}
}

/// <summary>
/// 战斗数.
/// </summary>
public class WCGVariableBattleValue : _AWCGBasicVariableObj
{
	private int						_m_iIndex;	//1基
	
	protected WCGVariableBattleValue()
	{
		_m_iIndex = 0;
	}
	
	public int index
	{
		get { return _m_iIndex; }
	}
	
	public override EWCGVariableType variableType
	{
		get { return EWCGVariableType.BATTLE_VALUE; }
	}
	
	public static WCGVariableBattleValue readVariable(string _str)
	{
		WCGVariableBattleValue _obj = new WCGVariableBattleValue();
		try {			
			// The whole string is the index, with no '@' split, so "3" gives 3 and anything
			// non-numeric logs and returns null.
			_obj._m_iIndex			= int.Parse(_str);
			return _obj;		
		} catch (Exception) {
			Debug.LogError("高级公式配置错误 - BATTLE_VALUE " +
				" example: enum:index"+
				" Error Str: " + _str );
		}
		return null;
	}
}

/// <summary>
/// 释放者属性.
/// </summary>
public class WCGVariableOwnerValue : _AWCGBasicVariableObj
{
	/// <summary>
	/// Shared static separator array, reused by every readVariable call instead of allocating a new
	/// one each time.
	/// </summary>
	private static char[] _g_sparr = new char[] { '@' };
	//释放者目标
	private EWCGEffectTargetType	_m_eOwnerTargetType;
	private WCGVariableGroupObj		_m_vVariableInfo;
	
	protected WCGVariableOwnerValue()
	{
		// Defaults before parsing: target NONE and no nested group.
		_m_eOwnerTargetType = EWCGEffectTargetType.NONE;
		_m_vVariableInfo = null;
	}
	
	public EWCGEffectTargetType ownerTargetType
	{
		get { return _m_eOwnerTargetType; }
	}
	
	public WCGVariableGroupObj variableInfo
	{
		get { return _m_vVariableInfo; }
	}
	
	public override EWCGVariableType variableType
	{
		get { return EWCGVariableType.OWNER_V; }
	}
	
	public static WCGVariableOwnerValue readVariable(string _str)
	{
		WCGVariableOwnerValue _obj = new WCGVariableOwnerValue();
		
		// The count of 2 splits only at the first '@'. For example, "name@a@b" gives the target
		// name plus the nested formula text "a@b", so the inner formula may itself contain '@'.
		string[] arrInfo = _str.Split(_g_sparr, 2);
		if (arrInfo.Length < 2) {
			Debug.LogError("高级公式配置错误 - Pro" +
				" example: enum:target:variable"+
				" Error Str: " + _str );
			return null;
		}
		try {
			_obj._m_eOwnerTargetType = (EWCGEffectTargetType)Enum.Parse(typeof(EWCGEffectTargetType), arrInfo[0], true);
            // The nested formula is read with the label "owV", and its result is stored directly.
            _obj._m_vVariableInfo = WCGVariableGroupObj.readVariableGroup(arrInfo[1], "owV");
				
			return _obj;		
		} catch (Exception) {
			Debug.LogError("高级公式配置错误 - Pro" +
				" example: enum:target:variable"+
				" Error Str: " + _str );
		}
		return null;
	}
}

/// <summary>
/// 特殊角色属性.
/// </summary>
public class WCGVariableSpActorValue : _AWCGBasicVariableObj
{
	private EWCGEffectTargetType	_m_eTargetType;
	private long					_m_lActorId;
	private int						_m_iIndex;	//1基

	
	protected WCGVariableSpActorValue()
	{
		_m_lActorId = 0;
		_m_iIndex = 0;
	}
	
	public EWCGEffectTargetType TargetType
	{
		get { return _m_eTargetType; }
	}

	public long actorId
	{
		get { return _m_lActorId; }
	}

	public int index
	{
		get { return _m_iIndex; }
	}
	
	public override EWCGVariableType variableType
	{
		get { return EWCGVariableType.SP_ACTOR_VALUE; }
	}
	
	public static WCGVariableSpActorValue readVariable(string _str)
	{
		WCGVariableSpActorValue _obj = new WCGVariableSpActorValue();
		
		// Needs target@specialId@index, so "name@5001@2" yields actor id 5001 and index 2; extra
		// fields are ignored.
		string[] arrInfo = _str.Split(new char[] { '@' });
		if (arrInfo.Length < 3) {
			Debug.LogError("高级公式配置错误 - SP_ACTOR_VALUE " +
			               "  example: enum:target:specialId:index"+
			               " Error Str: " + _str );
			return null;
		}
		try {			
			_obj._m_eTargetType		= (EWCGEffectTargetType)Enum.Parse(typeof(EWCGEffectTargetType), arrInfo[0], true);
			_obj._m_lActorId		= long.Parse(arrInfo[1]);
			_obj._m_iIndex			= int.Parse(arrInfo[2]);
			return _obj;		
		} catch (Exception) {
			Debug.LogError("高级公式配置错误 - SP_ACTOR_VALUE " +
			               "  example: enum:target:specialId:index"+
			               " Error Str: " + _str );
		}
		return null;
	}

}
