/// <summary>
/// Tutorial effect that pairs a card ID with a skill reference ID, both parsed from colon-separated
/// text. readVariable checks for empty text, then the field count, then parses. Each failure logs
/// the same message and returns null.
/// </summary>
public class WCGTutorialEffectOpenCardSkillTip : _AWCGTutorialEffectInfo
{
    private long _m_lCardId;
    private long _m_lSkillRefId;

    protected WCGTutorialEffectOpenCardSkillTip()
    {

    }

    public long cardId
    {
        get { return _m_lCardId; }
    }

    public long skillRefId
    {
        get { return _m_lSkillRefId; }
    }

    public override EWCGTutorialEffectType effectType
    {
        get { return EWCGTutorialEffectType.C_OPEN_CARD_SKILL_TIP; }
    }

    public static WCGTutorialEffectOpenCardSkillTip readVariable(string _str)
    {
        if (string.IsNullOrEmpty(_str))
        {
            UnityEngine.Debug.LogError("效果配置错误 - C_OPEN_CARD_SKILL_TIP example: enum:cardId:skillRefId....， Error Str: " + _str);
            return null;
        }

        // Example: "7:42" gives cardId 7 and skillRefId 42. "7:42:9" parses the same way and
        // ignores the third field.
        string[] argsArr = _str.Split(':');

        // A single field such as "7" stops here, before any object is created.
        if (argsArr.Length < 2)
        {
            UnityEngine.Debug.LogError("效果配置错误 - C_OPEN_CARD_SKILL_TIP example: enum:cardId:skillRefId....， Error Str: " + _str);
            return null;
        }

        WCGTutorialEffectOpenCardSkillTip result = new WCGTutorialEffectOpenCardSkillTip();

        try
        {
            result._m_lCardId = long.Parse(argsArr[0]);
            result._m_lSkillRefId = long.Parse(argsArr[1]);
            return result;
        }
        catch (System.Exception /*e*/)
        {
            UnityEngine.Debug.LogError("效果配置错误 - C_OPEN_CARD_SKILL_TIP example: enum:cardId:skillRefId....， Error Str: " + _str);
            return null;
        }
    }
}
