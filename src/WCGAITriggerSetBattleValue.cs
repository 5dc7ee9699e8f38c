/*
 * Battle AI trigger of type SET_BATTLE_V. read parses an index, a value and an optional variable
 * group from a colon-separated string, and logs and returns null on error.
 */
using UnityEngine;
using System;

public class WCGAITriggerSetBattleValue : _AWCGBasicAITrigger
{
	public int Index
	{
		get
		{
			return _m_iIndex;
		}
	}
	
	public int Value
	{
		get
		{
			return _m_iValue;
		}
	}
	
	public WCGVariableGroupObj ValueVariable
	{
		get
		{
			return _m_sValueVariable;
		}
	}
	
	public override EWCGAITriggerType triggerType {
		get {
			return EWCGAITriggerType.SET_BATTLE_V;
		}
	}
	
	public static WCGAITriggerSetBattleValue read(string _infoStr) {
		WCGAITriggerSetBattleValue _retObj = new WCGAITriggerSetBattleValue();
		
		// "4:0" gives Index 4 and Value 0. A third part goes to readVariableGroup, and any further
		// parts are ignored.
		string[] infoGroup = _infoStr.Split(new char[]{':'});
		if(infoGroup.Length < 2) {
			Debug.LogError("ai SET_BATTLE_V配置错误 正确配置: 枚举:下标索引:值");
			return null;
		}
		


		try
		{
			
			
			_retObj._m_iIndex = int.Parse(infoGroup[0]);
			_retObj._m_iValue = int.Parse(infoGroup[1]);
			
			if(infoGroup.Length > 2)
			{
				_retObj._m_sValueVariable = WCGVariableGroupObj.readVariableGroup(infoGroup[2],"AI Trigger　Chg　Index高级公式错误：　");
			}
			
			return _retObj;
		}
		catch(System.Exception)
		{
			// Any parse exception is caught and reported only through the log and a null result.
			Debug.LogError("ai SET_BATTLE_V配置错误 正确配置: 枚举:下标索引:值");
			return null;
		}
		
	}
	
	private int _m_iIndex;
	private int _m_iValue;
	private WCGVariableGroupObj _m_sValueVariable;
}
