/*
 * Describes a property-range condition: a property type from EWCGPropertyType and a float range
 * the property must fall in. readCond fills both from a colon-separated string.
 */
using System;
using UnityEngine;

/// <summary>
/// 建筑条件 - 属性范围检查
/// </summary> 
public class LANRARIAConditionProRange : _AWCGBasicSingleCondition
{
	////////////////////////////////
	///	定义内容 - Start
	///
	/// <summary>
	/// 建筑属性类型
	/// </summary> 
	private EWCGPropertyType 	_m_ePropertyType;
	public EWCGPropertyType PropertyType 						{ get { return _m_ePropertyType; } }
	
	/// <summary>
	/// 属性要求范围
	/// </summary> 
	private WCGFloatRange 	_m_rPropertyRange;
	public WCGFloatRange PropertyRange 							{ get { return _m_rPropertyRange; } }
	///
	///	定义内容 - Ends
	////////////////////////////////
	
	protected LANRARIAConditionProRange() {
		// Until readCond succeeds, the instance holds NONE and a null range. The constructor is
		// protected, so outside code gets instances only through readCond or a subclass.
		this._m_ePropertyType = EWCGPropertyType.NONE;
		this._m_rPropertyRange = null;
	}
	
	public override EWCGSingleConditionType conditionType
	{
		get { return EWCGSingleConditionType.P_RNG; }
	}
	
	
	/* **************************************************** *\
	|* 解析条件字符串以创建实例
	\* **************************************************** */
	/// <summary>
	/// 解析条件 - 属性范围
	/// </summary>  
	/// <param name="_str">字符串用以解析属性条件, 示例 : "enum:property:min:max"</param>
	/// <returns>返回属性条件实例, 失败则返回<c>null</c></returns>
	public static LANRARIAConditionProRange readCond(string _str) {
		LANRARIAConditionProRange Result = new LANRARIAConditionProRange();
		string[] StrInfoArray = _str.Split (new char[] { ':' });
		if (StrInfoArray.Length < 3) {
			Debug.LogError ("条件配置错误 - Pro_Range example: enum:property:min:max Error Str: " + _str);
			return null;
		}
		try {
			// Enum.Parse with ignoreCase true accepts the member name in any letter case, or a
			// numeric string. An unknown name throws, and the catch turns that into null. For
			// "X:0:100", where X names an EWCGPropertyType member, the range is built from "0" and
			// "100".
			Result._m_ePropertyType 	= (EWCGPropertyType)Enum.Parse (typeof(EWCGPropertyType), StrInfoArray [0], true);
			Result._m_rPropertyRange = new WCGFloatRange (StrInfoArray [1], StrInfoArray [2]);
			return Result;
		} catch (Exception e) {
			Debug.LogError ("条件配置错误 - Pro_Range example: enum:property:min:max Error Str: " + _str);
		}
		return null;
	}
}
