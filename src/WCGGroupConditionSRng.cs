/*
 * Defines the S_RNG group condition, read from formula:min:max split on ':'. For
 * "spe_group_res@1@score:-1:10", the first field goes to readVariableGroup with the label "s_rng",
 * and the range is built from "-1" and "10". Because the split is on ':', the formula field cannot
 * itself contain a colon. Short input or any thrown exception logs the string and returns null.
 */
using UnityEngine;
using System; 
/// <summary>
/// 特殊随机.
/// </summary>
public class WCGGroupConditionSRng : _AWCGBasicBothCondition
{
	private WCGVariableGroupObj	_m_eSeniorObj;
	private WCGIntRange	_m_CountRange;
	
	public WCGGroupConditionSRng()
	{
	}
	
	public WCGVariableGroupObj seniorObj
	{
		get { return _m_eSeniorObj; }
	}
	
	public WCGIntRange Range
	{
		get { return _m_CountRange; }
	}
	
	public override EWCGBothConditionType conditionType
	{
		get { return EWCGBothConditionType.S_RNG; }
	}

	public static WCGGroupConditionSRng readCond(string _infoStr)
	{
		WCGGroupConditionSRng _obj = new WCGGroupConditionSRng();
		
		string[] arrInfo = _infoStr.Split(new char[] { ':' });
		if (arrInfo.Length < 3) {
			Debug.LogError("ai s_rng:spe_group_res@1@score:-1:10 配置错误，_infoStr：" + _infoStr );
			return null;
		}

		try {
            _obj._m_eSeniorObj = WCGVariableGroupObj.readVariableGroup(arrInfo[0], "s_rng");
			_obj._m_CountRange 		= new WCGIntRange(arrInfo[1], arrInfo[2]);
			
			return _obj;
		} catch (Exception) {
			Debug.LogError("ai s_rng:spe_group_res@1@score:-1:10 配置错误，_infoStr：" + _infoStr);
		}
		return null;
	}
}
