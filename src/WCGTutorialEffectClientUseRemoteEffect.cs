/// <summary>
/// Tutorial effect that holds one remote effect ID, parsed from the whole argument text by
/// readVariable. Parsing failures, including null or empty text, are logged and return null.
/// </summary>
public class WCGTutorialEffectClientUseRemoteEffect : _AWCGTutorialEffectInfo
{
    private long _m_lRemoteEffectID;

    protected WCGTutorialEffectClientUseRemoteEffect()
    {

    }

    public long RemoteEffectID
    {
        get { return _m_lRemoteEffectID; }
    }

    public override EWCGTutorialEffectType effectType
    {
        get { return EWCGTutorialEffectType.C_USE_R_EFF; }
    }

    public static WCGTutorialEffectClientUseRemoteEffect readVariable(string _str)
    {
        try
        {
            WCGTutorialEffectClientUseRemoteEffect result = new WCGTutorialEffectClientUseRemoteEffect();
            // The text must be a single integer; "4:5" fails because nothing splits it.
            result._m_lRemoteEffectID = long.Parse(_str);
            return result;
        }
        catch (System.Exception /*e*/)
        {
            UnityEngine.Debug.LogError("效果配置错误 - WCGTutorialEffectClientUseRemoteEffect example: enum:_m_lRemoteEffectID， Error Str: " + _str);
            return null;
        }
    }
}
