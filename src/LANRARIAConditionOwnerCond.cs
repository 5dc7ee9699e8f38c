/*
 * Wraps one nested single-condition group that is parsed from the entire input string.
 */
using UnityEngine;

/**
 * 拥有者条件条件
 * **/
public class LANRARIAConditionOwnerCond : _AWCGBasicSingleCondition
{
	////////////////////////////////
	///	定义内容 - Start
	///
	
	/// <summary>
	/// <para>拥有者条件条件参数</para>
	/// </summary> 
	private WCGSingleConditionGroupObj				_m_aConidtionGroupObj;
	public WCGSingleConditionGroupObj conditionGroupObj		{ get { return _m_aConidtionGroupObj; } }
	////
	///	定义内容 - Ends
	////////////////////////////////
	

	public LANRARIAConditionOwnerCond() {
		
	}
	
	public override EWCGSingleConditionType conditionType
	{
		get { return EWCGSingleConditionType.OWNER_S_COND; }
	}

	
	/* **************************************************** *\
	|* 解析条件字符串以创建实例
	\* **************************************************** */
	public static LANRARIAConditionOwnerCond readCond(string _str) {
		// Unlike the other parsers, this one does no split, no length check and has no try block.
		// The whole string goes to readConditionGroupList with an empty hint, so any exception it
		// throws reaches the caller instead of becoming null.
		return new LANRARIAConditionOwnerCond{
			_m_aConidtionGroupObj = WCGSingleConditionGroupObj.readConditionGroupList(_str, string.Empty)
		};
	}
}
