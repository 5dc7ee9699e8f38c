/*
 * Reads a special tutorial condition whose whole input is one EWCGTutorialConSpecialType name,
 * matched case-insensitively.
 */
using System;

public class WCGTutorialConditionSpecialcs : _AWCGBasicTutorialCondition
{
    private EWCGTutorialConSpecialType _m_eSpecialType;

    public EWCGTutorialConSpecialType SpecialType { get { return _m_eSpecialType; } }

    public override EWCGTutorialConditionType conditionType { get { return EWCGTutorialConditionType.SPECIAL; } }

    public static WCGTutorialConditionSpecialcs readCond(string _str)
    {
        WCGTutorialConditionSpecialcs conditionSpe = new WCGTutorialConditionSpecialcs();

        // There is no try/catch here. An unknown name, empty text or null input throws to the
        // caller instead of returning null.
        conditionSpe._m_eSpecialType = (EWCGTutorialConSpecialType)System.Enum.Parse(typeof(EWCGTutorialConSpecialType), _str, true);

        return conditionSpe;
    }
}
