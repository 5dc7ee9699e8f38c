using System;
using UnityEngine;
using LitJson;

/// <summary>
/// 高级表达式比较
/// </summary>
public class WCGConditionSeniorCompare : _AWCGBasicSingleCondition
{
    // 比较方:  value_stats1: value_stats2: ...
    private WCGVariableGroupObj _m_eCompareDealer;

	/// <summary>
	/// Gets the compare dealer.
	/// </summary>
	/// <value>The compare dealer.</value>
    public WCGVariableGroupObj CompareDealer
    {
        get { return _m_eCompareDealer; }
    }

    // 比较方: actor: value_stats1: value_stats2: ...
    private WCGVariableGroupObj _m_eCompareTargetDealer;

	/// <summary>
	/// Gets the compare target dealer.
	/// </summary>
	/// <value>The compare target dealer.</value>
    public WCGVariableGroupObj CompareTargetDealer
    {
        get { return _m_eCompareTargetDealer; }
    }

    //比较结果
    private EWCGCompareResult _m_eCompareResult;

	/// <summary>
	/// Gets the compare result.
	/// </summary>
	/// <value>The compare result.</value>
    public EWCGCompareResult CompareResult
    {
        get { return _m_eCompareResult; }
    }

	/// <summary>
	/// Gets the type of the condition.
	/// </summary>
	/// <value>The type of the condition.</value>
    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.S_COMP; }
    }

	/// <summary>
	/// Reads the cond.
	/// </summary>
	/// <returns>The cond.</returns>
	/// <param name="_str">String.</param>
    public static WCGConditionSeniorCompare readCond(string _str)
    {
        WCGConditionSeniorCompare infoCond = new WCGConditionSeniorCompare();
        // Splitting on every colon means a formula in the first two parts must not contain a colon
        // itself, or the parts shift.
        string[] infoArray = _str.Split(':');
        // Three parts are required: the dealer formula, the target formula and the compare result
        // name.
        if (infoArray.Length < 3)
        {
            Debug.LogError("条件配置错误 - Pro_Compare example: enum:target_a:target_b:compare_result Error Str: " + _str);
            return null;
        }

        try
        {
            // Both formulas share one error prefix, so the log line does not tell which side
            // failed to parse.
            infoCond._m_eCompareDealer = WCGVariableGroupObj.readVariableGroup(infoArray[0], "获取队伍资源数效果高级公式错误： ");
			infoCond._m_eCompareTargetDealer = WCGVariableGroupObj.readVariableGroup(infoArray[1], "获取队伍资源数效果高级公式错误： ");
			// Enum.Parse is case-insensitive here. An unknown name throws and the whole condition
			// becomes null.
			infoCond._m_eCompareResult = (EWCGCompareResult)Enum.Parse(typeof(EWCGCompareResult), infoArray[2], true);
            return infoCond;
        }
        catch (Exception ) 
        {
            Debug.LogError("条件配置错误 - Pro_Compare example: enum:target_a:target_b:compare_result Error Str: " + _str);
            return null;
        }
    }
}
