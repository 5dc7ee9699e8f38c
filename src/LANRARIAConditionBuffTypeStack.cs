/*
 * Holds a buff-stack condition read from a colon-separated config string: a buff type ID that is
 * matched exactly, plus an integer range for the stack count. The static readCond creates the
 * instance and fills both private fields. After that, the fields can only be read through the
 * getters.
 */
using System;
using UnityEngine;

/** 
 * 
 *	Buffer type stack, should replace BufferStack range
 */
public class LANRARIAConditionBuffTypeStack : _AWCGBasicSingleCondition
{
	////////////////////////////////
	///	定义内容 - Start
	///
	/// <summary>
	/// Buff类型ID - 精确匹配
	/// </summary> 
	private long 	_m_lTypeID;
	public long TypeID 								{ get { return _m_lTypeID; } }

	/// <summary>
	/// Buff层数要求
	/// </summary> 
	private WCGIntRange 	_m_iRangeStack;
	public WCGIntRange RangeStack 						{ get { return _m_iRangeStack; } }
	///
	///	定义内容 - Ends
	////////////////////////////////

	public LANRARIAConditionBuffTypeStack() {

	}

	public override EWCGSingleConditionType conditionType
	{
		get { return EWCGSingleConditionType.BUF_T_STK; }
	}

	
	/* **************************************************** *\
	|* 解析条件字符串以创建实例
	\* **************************************************** */
	/// <summary>
	/// 解析条件 - Buff类型层数
	/// </summary>  
	/// <param name="_str">字符串用以解析属性条件, 示例 : "enum:typeid:min:max:..."</param>
	/// <returns>返回属性条件实例, 失败则返回<c>null</c></returns>
	public static LANRARIAConditionBuffTypeStack readCond(string _str) {
		LANRARIAConditionBuffTypeStack Result = new LANRARIAConditionBuffTypeStack();
		string[] StrInfoArray = _str.Split (new char[] { ':' });
		// Fewer than three parts means the type ID or one range bound is missing, and parts after
		// the third are ignored. Example: "7:1:3" gives TypeID 7 and a stack range built from "1"
		// and "3".
		if (StrInfoArray.Length < 3) {
			Debug.LogError ("条件配置错误 - buf_t_stk example: enum:typeid:min:max... Error Str: " + _str);
			return null;
		}
		try {
			Result._m_lTypeID = long.Parse (StrInfoArray [0]);
			Result._m_iRangeStack = new WCGIntRange (StrInfoArray [1], StrInfoArray [2]);
			return Result;
		} catch (Exception e) {
			Debug.LogError ("条件配置错误 - buf_t_stk example: enum:typeid:min:max... Error Str: " + _str);
		}
		return null;
	}

}
