using System;
using UnityEngine;

/// <summary>
/// Condition 种族ID, 配置种族ID情况，该情况暂不支持配置要求
/// </summary> 
public class LANRARIAConditionRaceID : _AWCGBasicSingleCondition
{
	////////////////////////////////
	///	定义内容 - Start
	///
	
	/// <summary>
	/// 种族ID - 精确匹配
	/// </summary> 
	private long 	_m_lRaceID;
	public long RaceID 								{ get { return _m_lRaceID; } }
	////
	///	定义内容 - Ends
	////////////////////////////////
	
	public LANRARIAConditionRaceID() {
		
	}
	
	public override EWCGSingleConditionType conditionType
	{
		get { return EWCGSingleConditionType.RACE_ID; }
	}
	
	
	/* **************************************************** *\
	|* 解析条件字符串以创建实例
	\* **************************************************** */	
	/// <summary>
	/// 解析条件 - 种族ID
	/// </summary>  
	/// <param name="_str">字符串用以解析属性条件, 示例 : "1200"</param>
	/// <returns>返回属性条件实例, 失败则返回<c>null</c></returns>
	public static LANRARIAConditionRaceID readCond(string _str) {
		LANRARIAConditionRaceID Result = new LANRARIAConditionRaceID();
		try {
			// The whole string is the race id, with no splitting. For example, "1200" gives 1200.
			// Text with a colon or an out-of-range number fails and returns null.
			Result._m_lRaceID = long.Parse (_str);
			return Result;
		} catch (Exception e) {
			Debug.LogError ("种族ID条件配置错误  示例:  race_id:ins:2000");
		}
		return null;
	}

}
