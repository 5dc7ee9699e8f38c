/*
 * Turns the whole config string into a special-effect enum value for the SPECIAL tutorial effect.
 */
using UnityEngine;

public class WCGTutorialEffectSpecial: _AWCGTutorialEffectInfo
{
    private EWCGTutorialEffectSpecialType _m_eEffectSpecialType;
    public EWCGTutorialEffectSpecialType EffectSpecialType { get { return _m_eEffectSpecialType; } }

    protected WCGTutorialEffectSpecial()
    {
        _m_eEffectSpecialType = EWCGTutorialEffectSpecialType.NONE;
    }

    public override EWCGTutorialEffectType effectType
    {
        get { return EWCGTutorialEffectType.SPECIAL; }
    }

    public static WCGTutorialEffectSpecial readVariable(string _str)
    {
        WCGTutorialEffectSpecial info = new WCGTutorialEffectSpecial();
        // Matching ignores case; a null, empty or unknown name throws out of readVariable, as
        // nothing here catches it.
        info._m_eEffectSpecialType = (EWCGTutorialEffectSpecialType)System.Enum.Parse(typeof(EWCGTutorialEffectSpecialType), _str, true);
        return info;
    }
}
