/*
 * Parses a player-variable range condition from an EWCGTutorialConPVRngType name followed by a
 * minimum and a maximum. Any error is logged and gives null.
 */
using UnityEngine;

/// <summary>
/// playerVariable 在 range范围内过滤
/// 格式:
/// -----P_V_RNG:type:min:max【和playerVariable一样】
/// example:
/// P_V_RNG:COLLECT_CARD_QUALITY_COUNT:6:5:100
///     例如解锁英雄，我的卡牌金色级别6--100集齐5张
/// </summary>
public class WCGTutorialConditionPVRng : _AWCGBasicTutorialCondition
{
    private EWCGTutorialConPVRngType _m_ePVRngType;
    private WCGIntRange _m_iRange;

    public WCGIntRange Range { get { return _m_iRange; } }

    public EWCGTutorialConPVRngType PVRngType { get { return _m_ePVRngType; } }

    public override EWCGTutorialConditionType conditionType { get { return EWCGTutorialConditionType.P_V_RNG; } }

    public static WCGTutorialConditionPVRng readCond(string _str)
    {
        WCGTutorialConditionPVRng conditionPVRng = new WCGTutorialConditionPVRng();

        string[] strArr = _str.Split(':');

        // Fewer than three fields cannot supply the type and both bounds, so parsing stops here.
        if (strArr.Length < 3)
        {
            Debug.LogError("条件配置错误 - P_V_RNG example: enum:min:max Error Str: " + _str);
            return null;
        }

        try
        {
            // The first field is matched case-insensitively against the enum names. A name that
            // does not match throws and lands in the catch below.
            conditionPVRng._m_ePVRngType = (EWCGTutorialConPVRngType)System.Enum.Parse(typeof(EWCGTutorialConPVRngType), strArr[0], true);

            // Only the second and third fields are read. Any further fields are ignored.
            conditionPVRng._m_iRange = new WCGIntRange(strArr[1], strArr[2]);
            
            return conditionPVRng;
        }
        catch (System.Exception)
        {
            Debug.LogError("条件配置错误 - P_V_RNG example: enum:min:max Error Str: " + _str);
            return null;
        }
    }
}
