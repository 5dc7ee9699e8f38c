/*
 * Carries no data: readVariable ignores its argument and always returns a fresh instance tagged
 * ADD_CUSTOM_ROBOT.
 */
using UnityEngine;

public class WCGTutorialEffectTutorialAddCustomBobot : _AWCGTutorialEffectInfo
{
    protected WCGTutorialEffectTutorialAddCustomBobot() { }

    public override EWCGTutorialEffectType effectType
    {
        get { return EWCGTutorialEffectType.ADD_CUSTOM_ROBOT; }
    }

    public static WCGTutorialEffectTutorialAddCustomBobot readVariable(string _str)
    {
        return new WCGTutorialEffectTutorialAddCustomBobot();
    }
}
