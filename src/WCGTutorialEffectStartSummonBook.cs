/// <summary>
/// Tutorial effect that holds one summon ID. readVariable logs and returns null for empty text or
/// for text long.Parse rejects.
/// </summary>
public class WCGTutorialEffectStartSummonBook : _AWCGTutorialEffectInfo
{
    private long _m_lSummonId;

    protected WCGTutorialEffectStartSummonBook()
    {

    }

    public long summonId
    {
        get { return _m_lSummonId; }
    }

    public override EWCGTutorialEffectType effectType
    {
        get { return EWCGTutorialEffectType.C_START_SUMMON_BOOK; }
    }

    public static WCGTutorialEffectStartSummonBook readVariable(string _str)
    {
        if (string.IsNullOrEmpty(_str))
        {
            UnityEngine.Debug.LogError("效果配置错误 - C_START_SUMMON_BOOK example: enum:summonId....， Error Str: " + _str);
            return null;
        }

        WCGTutorialEffectStartSummonBook result = new WCGTutorialEffectStartSummonBook();

        try
        {
            // The whole text must be one integer; "6:1" is rejected because no split happens.
            result._m_lSummonId = long.Parse(_str);
            return result;
        }
        catch (System.Exception /*e*/)
        {
            UnityEngine.Debug.LogError("效果配置错误 - C_START_SUMMON_BOOK example: enum:summonId....， Error Str: " + _str);
            return null;
        }
    }
}
