/*
 * Builds a SPECIAL effect whose only data is an EWCGEffectSpecialType parsed from the whole config
 * string.
 */
using UnityEngine;

// 特殊处理
public class WCGEffectSpecial : _AWCGEffectInfo
{
    private EWCGEffectSpecialType     _m_eEffectSpecialType;

    protected WCGEffectSpecial()
    {
        _m_eEffectSpecialType = EWCGEffectSpecialType.NONE;
    }

    public EWCGEffectSpecialType EffectSpecialType
    {
        get { return _m_eEffectSpecialType; }
    }

    public override EWCGEffectType effectType { get{return EWCGEffectType.SPECIAL;} }

    public static WCGEffectSpecial readVariable(string _str)
    {
        WCGEffectSpecial res = new WCGEffectSpecial();
        // The whole string must match an enum member name, ignoring case. Anything else makes
        // Enum.Parse throw to the caller.
        res._m_eEffectSpecialType = (EWCGEffectSpecialType)System.Enum.Parse(typeof(EWCGEffectSpecialType), _str, true);
        return res;
    }
}
