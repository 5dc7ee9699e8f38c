/// <summary>
/// Tutorial effect that holds a hero ID and a group ID, read from colon-separated text by
/// readVariable. Too few fields, null text or an unparsable field is logged and gives null.
/// </summary>
public class WCGTutorialEffectReliveHero : _AWCGTutorialEffectInfo
{
    private long _m_lHeroID;
    private int _m_lGroupID;

    protected WCGTutorialEffectReliveHero()
    {

    }

    public long HeroID
    {
        get { return _m_lHeroID; }
    }

    public int GroupID
    {
        get { return _m_lGroupID; }
    }

    public override EWCGTutorialEffectType effectType
    {
        get { return EWCGTutorialEffectType.RELIVE_HERO; }
    }

    public static WCGTutorialEffectReliveHero readVariable(string _str)
    {
        try
        {
            string[] conditionArr = _str.Split(':');
            // Too few fields logs a message that differs from the one in the catch, so the two
            // failure cases can be told apart in the log.
            if (conditionArr.Length < 2)
            {
                UnityEngine.Debug.LogError("教程窗口DragSuccess配置错误 - WCGTutorialEffectReliveHero example: enum:heroID:groupID Error Str: " + _str);
                return null;
            }
            WCGTutorialEffectReliveHero result = new WCGTutorialEffectReliveHero();
            result._m_lHeroID = long.Parse(conditionArr[0]);
            // Example: "9:2" gives hero 9 and group 2. The group goes through int.Parse, so values
            // outside the int range fail.
            result._m_lGroupID = int.Parse(conditionArr[1]);
            return result;
        }
        catch (System.Exception /*e*/)
        {
            UnityEngine.Debug.LogError("效果配置错误 - WCGTutorialEffectReliveHero example: enum:heroID:groupID， Error Str: " + _str);
            return null;
        }
    }
}
