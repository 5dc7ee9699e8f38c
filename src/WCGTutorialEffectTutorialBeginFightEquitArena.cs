/// <summary>
/// Tutorial effect that names an equitable arena type. readVariable rejects null or empty text,
/// then converts the whole text into the enum. A failed conversion is logged and returns null.
/// </summary>
public class WCGTutorialEffectTutorialBeginFightEquitArena : _AWCGTutorialEffectInfo
{
    private EWCGEquitableArenaType _m_eEquitableArenaType;

    protected WCGTutorialEffectTutorialBeginFightEquitArena()
    {
    }

    public EWCGEquitableArenaType equitableArenaType
    {
        get { return _m_eEquitableArenaType; }
    }

    public override EWCGTutorialEffectType effectType
    {
        get { return EWCGTutorialEffectType.BEGIN_FIGHT_EQUIT_ARENA; }
    }

    public static WCGTutorialEffectTutorialBeginFightEquitArena readVariable(string _str)
    {

        // The empty check runs first because Enum.Parse throws on empty text. This way both cases
        // reach the same log message by different paths.
        if (string.IsNullOrEmpty(_str))
        {
            UnityEngine.Debug.LogError("效果配置错误 - WCGTutorialEffectTutorialBeginFightEquitArena example: enum:EWCGEquitableArenaType， Error Str: " + _str);
            return null;
        }

        WCGTutorialEffectTutorialBeginFightEquitArena result = new WCGTutorialEffectTutorialBeginFightEquitArena();

        try
        {
            // Enum.Parse ignores case here and also accepts a numeric string, producing the enum
            // value with that number even when no member is defined for it.
            result._m_eEquitableArenaType = (EWCGEquitableArenaType)(System.Enum.Parse(typeof(EWCGEquitableArenaType), _str, true));
            return result;
        }
        catch (System.Exception /*e*/)
        {
            UnityEngine.Debug.LogError("效果配置错误 - WCGTutorialEffectTutorialBeginFightEquitArena example: enum:EWCGEquitableArenaType， Error Str: " + _str);
            return null;
        }
    }
}
