/// <summary>
/// Tutorial effect that holds one card ID. readVariable logs and returns null for null or empty
/// text and for text long.Parse rejects, so a non-null result always carries a parsed value.
/// </summary>
public class WCGTutorialEffectOpenCardInfo : _AWCGTutorialEffectInfo
{
    private long _m_lCardId;

    protected WCGTutorialEffectOpenCardInfo()
    {

    }

    public long cardId
    {
        get { return _m_lCardId; }
    }

    public override EWCGTutorialEffectType effectType
    {
        get { return EWCGTutorialEffectType.C_OPEN_CARD_INFO; }
    }

    public static WCGTutorialEffectOpenCardInfo readVariable(string _str)
    {
        if (string.IsNullOrEmpty(_str))
        {
            UnityEngine.Debug.LogError("效果配置错误 - C_OPEN_CARD_INFO example: enum:cardId....， Error Str: " + _str);
            return null;
        }

        WCGTutorialEffectOpenCardInfo result = new WCGTutorialEffectOpenCardInfo();

        try
        {
            // The whole argument must be one number; "5:6" fails here because no split is done.
            result._m_lCardId = long.Parse(_str);
            return result;
        }
        catch (System.Exception /*e*/)
        {
            UnityEngine.Debug.LogError("效果配置错误 - C_OPEN_CARD_INFO example: enum:cardId....， Error Str: " + _str);
            return null;
        }
    }
}
