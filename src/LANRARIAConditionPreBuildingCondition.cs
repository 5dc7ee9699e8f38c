/*
 * Holds a prerequisite-building condition: a count range and an optional nested single-condition
 * group that candidate buildings must pass. read splits the string into at most three parts, so
 * nested group text that contains colons stays in one piece.
 */
using System;
using UnityEngine;

/// <summary>
/// Condition 前置建筑数量 读取配置 - 配置示例：PRE_BUILD_CND:1:-1
/// 
/// 未指明组织Id的可前置建筑可为已建建筑，配置带组织id指定则只认待建或建造中建筑
/// </summary> 
public class LANRARIAConditionPreBuildingCondition : _AWCGBasicSingleCondition
{
	////////////////////////////////
	///	定义内容 - Start
	///

	/// <summary>
	/// <para>要求前置建筑的数量范围</para>
	/// </summary> 
	private WCGIntRange			_m_rCountRange;
	public WCGIntRange CountRange								{ get { return _m_rCountRange; } }

	/// <summary>
	/// <para>前置建筑需要可通过的条件</para>
	/// </summary> 
	private WCGSingleConditionGroupObj			_m_lConditionList;
	public WCGSingleConditionGroupObj ConditionList				{ get { return _m_lConditionList; } }
	////
	///	定义内容 - Ends
	////////////////////////////////
	
	public LANRARIAConditionPreBuildingCondition() {
		
	}
	
	public override EWCGSingleConditionType conditionType
	{
		get { return EWCGSingleConditionType.PRE_BUILD_CND; }
	}
	
	
	/* **************************************************** *\
	|* 解析条件字符串以创建实例
	\* **************************************************** */
	/// <summary>
	/// 解析条件 - 前置建筑
	/// </summary>  
	/// <param name="_infoStr">字符串用以解析属性条件, 示例 : "min:max:condtionName1}type1}...|condtionName2}type2}..."</param>
	/// <returns>返回条件实例, 失败则返回<c>null</c></returns>
	public static LANRARIAConditionPreBuildingCondition read(string _infoStr) {
		LANRARIAConditionPreBuildingCondition Result = new LANRARIAConditionPreBuildingCondition();
		// The limit of 3 keeps everything after the second colon intact. For "1:-1:a}b|c}d" the
		// parts are "1", "-1" and "a}b|c}d".
		string[] StrInfoArray = _infoStr.Split (new char[] { ':' }, 3);
		try {
			// No length check comes first, so a string without a colon throws
			// IndexOutOfRangeException here. The catch turns that into a logged error and a null
			// result.
			Result._m_rCountRange = new WCGIntRange(StrInfoArray [0], StrInfoArray [1]);
			// ConditionList stays null when only a count range is configured.
			if (StrInfoArray.Length > 2) {
				string _conditionListHint = "PRE_BUILD_CND 内置条件配置错误: " + StrInfoArray[2];
				Result._m_lConditionList = WCGSingleConditionGroupObj.readConditionGroupList (StrInfoArray [2], _conditionListHint);
			}

			return Result;
		} catch (Exception e) {
			Debug.LogError ("条件配置错误 - PRE_BUILD_CND example: enum:range(:condition) Error Str: " + _infoStr);
		}
		return null;
	}
}
