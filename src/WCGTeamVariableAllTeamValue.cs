/*
 * Parses one team value type name into a variable that sums that value over the whole team.
 * Matching ignores case. An unknown name is logged and gives null.
 */
using System;
using UnityEngine;

/// <summary>
/// 全群体之和，要求必须是群体类型的属性，比如 血量，攻击力
/// 格式: enum:type; 枚举:属性类别;
/// -----例子1 TEAM_BLOOD; 我方总血量
/// </summary>
public class WCGTeamVariableAllTeamValue: _AWCGBasicTeamVariableObj
{
    //值类型 【注意这里要求不是Battle类型】
    private EWCGTeamValueType _m_eValueType;

    public EWCGTeamValueType ValueType { get { return _m_eValueType; } }

    public override EWCGTeamVariableType variableType { get { return EWCGTeamVariableType.ALL_TEAM_VALUE; } }

    protected WCGTeamVariableAllTeamValue()
    {
        
    }

    public static WCGTeamVariableAllTeamValue readVariable(string _str)
    {
        WCGTeamVariableAllTeamValue variableValue = new WCGTeamVariableAllTeamValue();

        try
        {
            // With ignoreCase true, "team_blood" matches TEAM_BLOOD. Enum.Parse also accepts a
            // numeric string and casts it to the enum.
            variableValue._m_eValueType = (EWCGTeamValueType)Enum.Parse(typeof(EWCGTeamValueType), _str, true);

            return variableValue;
        }
        catch (System.Exception)
        {
            Debug.LogError("高级公式配置错误 - Value example: enum:value_type Error Str: " + _str);
            return null;
        }
    }
}
