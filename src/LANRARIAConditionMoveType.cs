/*
 * Wraps a single movement-type value, which WCGResCommon.readMoveTypeBitValue reads from the split
 * string starting at index 0.
 */
using System;
using UnityEngine;

/// <summary>
/// Condition 移动类型配置
/// </summary> 
public class LANRARIAConditionMoveType : _AWCGBasicSingleCondition
{
	////////////////////////////////
	///	定义内容 - Start
	///
	/// <summary>
	/// Altitude Hight 移动类型
	/// </summary> 
	private int 	_m_iMoveType;
	public int MoveType 						{ get { return _m_iMoveType; } }

	///
	///	定义内容 - Ends
	////////////////////////////////
	

	public LANRARIAConditionMoveType() {

	}

	public override EWCGSingleConditionType conditionType
	{
		get { return EWCGSingleConditionType.MOVE_TYPE; }
	}

	
	/* **************************************************** *\
	|* 解析条件字符串以创建实例
	\* **************************************************** */
	public static LANRARIAConditionMoveType readCond(string _str) {
		LANRARIAConditionMoveType Result = new LANRARIAConditionMoveType();
		string[] StrInfoArray = _str.Split (new char[] { ':' });
		// No part count is checked here, so every reading rule belongs to readMoveTypeBitValue,
		// including what an empty string does. If it throws, the exception is logged with its
		// stack and the method returns null.
		try {
			Result._m_iMoveType = WCGResCommon.readMoveTypeBitValue(StrInfoArray, 0);
			return Result;
		} catch(Exception e) {
			Debug.LogException (e);
			Debug.LogError ("条件读取错误 - 移动类型 example: move_type:... 错误信息: " + _str);
		}

		return null;
	}
}
