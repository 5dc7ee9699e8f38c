/*
 * Parses one team value type name into a variable that averages that value over the cards in
 * battle. The name is read case-insensitively, and failures are logged and give null.
 */
using System;
using UnityEngine;


/// <summary>
/// 所有玩家卡牌参与战斗的，平均属性数量
/// 格式: enum:type; 枚举:单个属性类别;
/// example: TEAM_BLOOD; 我方卡牌参与战斗的 所有卡牌的单个血量总和 / 所有卡牌参与战斗的数量
/// </summary>
public class WCGTeamVariableAvgTeamValue : _AWCGBasicTeamVariableObj
{
    //值类型 【注意这里要求不是Battle类型】
    private EWCGTeamValueType _m_eValueType;

    public EWCGTeamValueType ValueType { get { return _m_eValueType; } }

    public override EWCGTeamVariableType variableType { get { return EWCGTeamVariableType.AVG_TEAM_VALUE; } }

    protected WCGTeamVariableAvgTeamValue()
    {

    }

    public static WCGTeamVariableAvgTeamValue readVariable(string _str)
    {
        WCGTeamVariableAvgTeamValue variableValue = new WCGTeamVariableAvgTeamValue();

        try
        {
            // Null or empty text makes Enum.Parse throw, and the catch below turns that into a
            // logged null result.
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
