/// <summary>
/// Tutorial effect that names a shop type. readVariable rejects null or empty text, then converts
/// the whole text into the enum, ignoring case. Any conversion failure is logged and returns null.
/// </summary>
public class WCGTutorialEffectTutorialSwitchShopTab : _AWCGTutorialEffectInfo
{
    private EWCGShopType _m_eShopType;

    protected WCGTutorialEffectTutorialSwitchShopTab()
    {
    }

    public EWCGShopType shopType
    {
        get { return _m_eShopType; }
    }

    public override EWCGTutorialEffectType effectType
    {
        get { return EWCGTutorialEffectType.SWITCH_SHOP_TAB; }
    }

    public static WCGTutorialEffectTutorialSwitchShopTab readVariable(string _str)
    {
        if (string.IsNullOrEmpty(_str))
        {
            UnityEngine.Debug.LogError("效果配置错误 - WCGTutorialEffectTutorialSwitchShopTab example: enum:EWCGShopType， Error Str: " + _str);
            return null;
        }
        WCGTutorialEffectTutorialSwitchShopTab result = new WCGTutorialEffectTutorialSwitchShopTab();

        try
        {
            // Enum.Parse also accepts a numeric string and gives the enum value with that number
            // even if no member is defined for it. A name it does not recognize throws into the
            // catch.
            result._m_eShopType = (EWCGShopType)(System.Enum.Parse(typeof(EWCGShopType), _str, true));
            return result;
        }
        catch (System.Exception /*e*/)
        {
            UnityEngine.Debug.LogError("效果配置错误 - WCGTutorialEffectTutorialSwitchShopTab example: enum:EWCGShopType， Error Str: " + _str);
            return null;
        }
    }
}
