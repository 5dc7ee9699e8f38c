/*
 * Describes a main-city level condition as one integer range, which readCond parses from the first
 * two colon-separated parts.
 */
using System;
using UnityEngine;

/// <summary>
/// Condition 主城等级
/// </summary> 
public class LANRARIAConditionCityLevel : _AWCGBasicSingleCondition
{
	////////////////////////////////
	///	定义内容 - Start
	///
	
	/// <summary>
	/// Object's level range
	/// </summary> 
	private WCGIntRange 	_m_iRangeLevel;
	public WCGIntRange RangeLevel 								{ get { return _m_iRangeLevel; } }
	////
	///	定义内容 - Ends
	////////////////////////////////
	
	public LANRARIAConditionCityLevel() {

	}

	public override EWCGSingleConditionType conditionType
	{
		get { return EWCGSingleConditionType.CITY_LV; }
	}


	/* **************************************************** *\
	|* 解析条件字符串以创建实例
	\* **************************************************** */	
	public static LANRARIAConditionCityLevel readCond(string _str) {
		LANRARIAConditionCityLevel Result = new LANRARIAConditionCityLevel();
		string[] StrInfoArray = _str.Split (new char[] { ':' });
		// Both bounds are required. With "3:10" the range is built from "3" and "10", and any
		// later parts are ignored. If the range constructor throws, the exception is caught and
		// logged, and the method returns null.
		if (StrInfoArray.Length < 2) {
			Debug.LogError ("条件配置错误 - MAIN_CITY_LV example: enum:min:max Error Str: " + _str);
			return null;
		}
		try {
			Result._m_iRangeLevel = new WCGIntRange (StrInfoArray [0], StrInfoArray [1]);
			return Result;
		} catch (Exception e) {
			Debug.LogError ("条件配置错误 - MAIN_CITY_LV example: enum:min:max Error Str: " + _str);
		}
		return null;
	}

}
