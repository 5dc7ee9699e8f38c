using System;
using UnityEngine;

/// <summary>
/// 属性之间的比较条件.
/// </summary>
public class WCGConditionResCompare : _AWCGBasicBothCondition
{
    private WCGVariableGroupObj _m_eCompareDealer;       //比较类型参数
    private WCGVariableGroupObj _m_eCompareTargetDealer; //比较目标参数
    private EWCGCompareResult _m_eCompareResult;        //比较结果

    public WCGConditionResCompare()
    {
    }

    public WCGVariableGroupObj CompareDealer
    {
        get { return _m_eCompareDealer; }
    }

    public WCGVariableGroupObj CompareTargetDealer
    {
        get { return _m_eCompareTargetDealer; }
    }

    public EWCGCompareResult CompareResult
    {
        get { return _m_eCompareResult; }
    }

    public override EWCGBothConditionType conditionType
    {
        get { return EWCGBothConditionType.S_COMP; }
    }

    /// <summary>
    /// Reads an S_COMP both-condition from three colon-separated fields: two variable-group
    /// formulas and a comparison result. Any failure is logged, and the method returns null.
    /// </summary>
    public static WCGConditionResCompare readCond(string _str)
    {
        WCGConditionResCompare cond = new WCGConditionResCompare();
        // The string is split on every colon. Each operand formula is therefore exactly one field
        // and cannot contain a colon. WCGABConditionSeniorCompare avoids this limit with bracketed
        // operands.
        string[] infoArray = _str.Split(':');
        if (infoArray.Length < 3)
        {
            Debug.LogError("条件配置错误 - Pro_Compare example: enum:target_a:target_b:compare_result Error Str: " + _str);
            return null;
        }

        try
        {
            // Both operands pass through the same formula reader with the same error prefix. That
            // prefix text does not say which operand failed.
            cond._m_eCompareDealer = WCGVariableGroupObj.readVariableGroup(infoArray[0], "获取队伍资源数效果高级公式错误： ");
            cond._m_eCompareTargetDealer = WCGVariableGroupObj.readVariableGroup(infoArray[1], "获取队伍资源数效果高级公式错误： ");
            // The third field must name an EWCGCompareResult, matched case-insensitively. Fields
            // beyond the third are ignored.
            cond._m_eCompareResult = (EWCGCompareResult)Enum.Parse(typeof(EWCGCompareResult), infoArray[2], true);
            return cond;
        }
        catch (Exception)
        {
            Debug.LogError("条件配置错误 - Pro_Compare example: enum:target_a:target_b:compare_result Error Str: " + _str);
            return null;
        }
    }
}
