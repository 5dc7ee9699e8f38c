/// <summary>
/// Tutorial effect that names an equitable arena type. readVariable rejects empty text, then
/// converts the whole text into the enum, ignoring case. Conversion errors are logged and give
/// null.
/// </summary>
public class WCGTutorialEffectTutorialOpenEquitArenaTypeDetail : _AWCGTutorialEffectInfo
{
    private EWCGEquitableArenaType _m_eEquitableArenaType;

    protected WCGTutorialEffectTutorialOpenEquitArenaTypeDetail()
    {
    }

    public EWCGEquitableArenaType equitableArenaType
    {
        get { return _m_eEquitableArenaType; }
    }

    public override EWCGTutorialEffectType effectType
    {
        get { return EWCGTutorialEffectType.OPEN_EQUIT_TYPE_DETAIL; }
    }

    public static WCGTutorialEffectTutorialOpenEquitArenaTypeDetail readVariable(string _str)
    {

        if (string.IsNullOrEmpty(_str))
        {
            UnityEngine.Debug.LogError("效果配置错误 - WCGTutorialEffectTutorialOpenEquitArenaTypeDetail example: enum:EWCGEquitableArenaType， Error Str: " + _str);
            return null;
        }

        WCGTutorialEffectTutorialOpenEquitArenaTypeDetail result = new WCGTutorialEffectTutorialOpenEquitArenaTypeDetail();

        try
        {
            // Enum.Parse also takes a numeric string and returns the enum value with that number,
            // whether or not a member is defined for it. Unknown names throw and reach the catch.
            result._m_eEquitableArenaType = (EWCGEquitableArenaType)(System.Enum.Parse(typeof(EWCGEquitableArenaType), _str, true));
            return result;
        }
        catch (System.Exception /*e*/)
        {
            UnityEngine.Debug.LogError("效果配置错误 - WCGTutorialEffectTutorialOpenEquitArenaTypeDetail example: enum:EWCGEquitableArenaType， Error Str: " + _str);
            return null;
        }
    }
}
