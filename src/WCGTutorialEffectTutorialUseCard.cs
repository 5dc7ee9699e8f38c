/*
 * Reads a card id from the whole config string for the USE_CARD tutorial effect, returning null on
 * bad input.
 */
using UnityEngine;

public class WCGTutorialEffectTutorialUseCard : _AWCGTutorialEffectInfo
{
    private long _m_lCardId;
    public long cardId { get { return _m_lCardId; } }
    

    protected WCGTutorialEffectTutorialUseCard() { }

    public override EWCGTutorialEffectType effectType
    {
        get { return EWCGTutorialEffectType.USE_CARD; }
    }

    public static WCGTutorialEffectTutorialUseCard readVariable(string _str)
    {
        if (string.IsNullOrEmpty(_str))
        {
            Debug.LogError("效果配置错误 - WCGTutorialEffectTutorialUseCard example: enum:cardId， Error Str: " + _str);
            return null;
        }

        WCGTutorialEffectTutorialUseCard info = new WCGTutorialEffectTutorialUseCard();
        try
        {
            // Parsed with int.Parse into the long field, so values beyond the 32-bit range or any
            // colon make it fail; that and empty input are logged and return null.
            info._m_lCardId = int.Parse(_str);
            return info;
        }
        catch (System.Exception)
        {
            Debug.LogError("效果配置错误 - WCGTutorialEffectTutorialUseCard example: enum:cardId， Error Str: " + _str);
            return null;
        }
    }
}
