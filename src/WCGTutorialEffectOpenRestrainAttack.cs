/// <summary>
/// Tutorial effect that holds a card ID and an actor panel property type, read from colon-separated
/// text. readVariable rejects empty text and text with fewer than two fields. It then parses the
/// first field as a long and the second as an enum value. Any failure is logged and gives null.
/// </summary>
public class WCGTutorialEffectOpenRestrainAttack : _AWCGTutorialEffectInfo
{
    private long _m_lCardId;
    private EWCGActorPanelPropertyType _m_eActorPanelProType;

    protected WCGTutorialEffectOpenRestrainAttack()
    {

    }

    public long cardId
    {
        get { return _m_lCardId; }
    }

    public EWCGActorPanelPropertyType actorPanelProType
    {
        get { return _m_eActorPanelProType; }
    }

    public override EWCGTutorialEffectType effectType
    {
        get { return EWCGTutorialEffectType.C_OPEN_RESTRAIN_ATTACK; }
    }

    public static WCGTutorialEffectOpenRestrainAttack readVariable(string _str)
    {
        if (string.IsNullOrEmpty(_str))
        {
            UnityEngine.Debug.LogError("效果配置错误 - C_OPEN_RESTRAIN_ATTACK example: enum:cardId:actorPanelProType....， Error Str: " + _str);
            return null;
        }

        string[] argsArr = _str.Split(':');

        if (argsArr.Length < 2)
        {
            UnityEngine.Debug.LogError("效果配置错误 - C_OPEN_RESTRAIN_ATTACK example: enum:cardId:actorPanelProType....， Error Str: " + _str);
            return null;
        }

        WCGTutorialEffectOpenRestrainAttack result = new WCGTutorialEffectOpenRestrainAttack();

        try
        {
            result._m_lCardId = long.Parse(argsArr[0]);
            // Enum.Parse with ignoreCase true matches member names regardless of case. It also
            // accepts a numeric string, and turns that string into the enum value with that number
            // whether or not a member is defined for it.
            result._m_eActorPanelProType = (EWCGActorPanelPropertyType)(System.Enum.Parse(typeof(EWCGActorPanelPropertyType), argsArr[1], true));
            return result;
        }
        catch (System.Exception /*e*/)
        {
            UnityEngine.Debug.LogError("效果配置错误 - C_OPEN_RESTRAIN_ATTACK example: enum:cardId:actorPanelProType....， Error Str: " + _str);
            return null;
        }
    }
}
