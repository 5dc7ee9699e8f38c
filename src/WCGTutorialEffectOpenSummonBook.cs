/// <summary>
/// Tutorial effect that holds one summon ID. readVariable logs and returns null for null or empty
/// text and for anything long.Parse rejects.
/// </summary>
public class WCGTutorialEffectOpenSummonBook : _AWCGTutorialEffectInfo
{
    private long _m_lSummonId;

    protected WCGTutorialEffectOpenSummonBook()
    {

    }

    public long summonId
    {
        get { return _m_lSummonId; }
    }

    public override EWCGTutorialEffectType effectType
    {
        get { return EWCGTutorialEffectType.C_OPEN_SUMMON_BOOK; }
    }

    public static WCGTutorialEffectOpenSummonBook readVariable(string _str)
    {
        if (string.IsNullOrEmpty(_str))
        {
            UnityEngine.Debug.LogError("效果配置错误 - C_OPEN_SUMMON_BOOK example: enum:summonId....， Error Str: " + _str);
            return null;
        }

        WCGTutorialEffectOpenSummonBook result = new WCGTutorialEffectOpenSummonBook();

        try
        {
            // The whole argument is parsed as a single long; any colon or extra text makes it fail
            // into the catch.
            result._m_lSummonId = long.Parse(_str);
            return result;
        }
        catch (System.Exception /*e*/)
        {
            UnityEngine.Debug.LogError("效果配置错误 - C_OPEN_SUMMON_BOOK example: enum:summonId....， Error Str: " + _str);
            return null;
        }
    }
}
