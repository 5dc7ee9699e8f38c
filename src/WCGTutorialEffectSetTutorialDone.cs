/*
 * Reads one tutorial id, taken from the whole config string, for the SET_TUTORIAL_DONE effect.
 */
using UnityEngine;

public class WCGTutorialEffectSetTutorialDone : _AWCGTutorialEffectInfo
{
    private long _m_lTutorialId;
    public long tutorialId { get { return _m_lTutorialId; } }

    protected WCGTutorialEffectSetTutorialDone() { }

    public override EWCGTutorialEffectType effectType
    {
        get { return EWCGTutorialEffectType.SET_TUTORIAL_DONE; }
    }

    public static WCGTutorialEffectSetTutorialDone readVariable(string _str)
    {
        // Null or empty input is logged and rejected with null.
        if (string.IsNullOrEmpty(_str))
        {
            Debug.LogError("效果配置错误 - WCGTutorialEffectForceTutorialDone example: enum:EWCGTutorialType， Error Str: " + _str);
            return null;
        }

        WCGTutorialEffectSetTutorialDone info = new WCGTutorialEffectSetTutorialDone();
        try
        {
            // The whole string must be one number; "12:3" fails to parse and, like any failure,
            // yields null rather than a partly set object.
            info._m_lTutorialId = long.Parse(_str);
            return info;
        }
        catch (System.Exception)
        {
            Debug.LogError("效果配置错误 - WCGTutorialEffectForceTutorialDone example: enum:id， Error Str: " + _str);
            return null;
        }
    }
}
