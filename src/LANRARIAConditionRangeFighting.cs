/*
 * Holds a fighting-in-range condition: a radius and an enable value. The enable value defaults to
 * 1 and can be overridden by the second colon-separated part.
 */
using System;
using UnityEngine;

/// <summary>
/// 范围内战斗
/// </summary> 
public class LANRARIAConditionRangeFighting : _AWCGBasicSingleCondition
{
	////////////////////////////////
	///	定义内容 - Start
	///

	/// <summary>
	/// Range
	/// </summary> 
	private int 	_m_iRange;
	public int Range 												{ get { return _m_iRange; } }
	

	/// <summary>
	/// Enable Value
	/// </summary> 
	private int                         _m_iEnableValue;
	public int EnableValue											{ get { return _m_iEnableValue; } }
	////
	///	定义内容 - Ends
	////////////////////////////////
	
	protected LANRARIAConditionRangeFighting() {
		// This is set before parsing, so a string holding only a radius, such as "12", keeps
		// EnableValue 1, while "12:0" sets it to 0.
		this._m_iEnableValue = 1;
	}
	
	public override EWCGSingleConditionType conditionType {
		get { return EWCGSingleConditionType.RNG_FT; }
	}
	
	
	/* **************************************************** *\
	|* 解析条件字符串以创建实例
	\* **************************************************** */
	public static LANRARIAConditionRangeFighting readCond(string _infoStr) {
		LANRARIAConditionRangeFighting Result = new LANRARIAConditionRangeFighting();
		string[] StrInfoArray = _infoStr.Split (new char[] { ':' });
		// There is no length check. An empty string splits into one empty part, int.Parse throws
		// on it, and the catch logs and returns null. Parts after the second are ignored.
		try {
			Result._m_iRange = int.Parse(StrInfoArray[0]);
			if (StrInfoArray.Length>1) {
				Result._m_iEnableValue = int.Parse(StrInfoArray[1]);
			}
			return Result;
		} catch (Exception e) {
			Debug.LogError ("条件配置错误 - RNG_EMY_GRP example: enum:range:count_range Error Str: " + _infoStr);
		}
		return null;
	}	
}
