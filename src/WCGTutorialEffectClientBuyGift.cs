/// <summary>
/// Tutorial effect that holds one gift ID parsed from the argument text by readVariable. Text that
/// long.Parse rejects, including null or empty text, is logged and gives null instead of an object.
/// </summary>
public class WCGTutorialEffectClientBuyGift : _AWCGTutorialEffectInfo
{
    private long _m_lGiftID;

    protected WCGTutorialEffectClientBuyGift()
    {

    }

    public long GiftID
    {
        get { return _m_lGiftID; }
    }

    public override EWCGTutorialEffectType effectType
    {
        get { return EWCGTutorialEffectType.C_BUY_GIFT; }
    }

    public static WCGTutorialEffectClientBuyGift readVariable(string _str)
    {
        try
        {
            WCGTutorialEffectClientBuyGift result = new WCGTutorialEffectClientBuyGift();
            // long.Parse accepts surrounding spaces. A value outside the long range overflows and
            // lands in the catch.
            result._m_lGiftID = long.Parse(_str);
            return result;
        }
        catch (System.Exception /*e*/)
        {
            UnityEngine.Debug.LogError("效果配置错误 - WCGTutorialEffectClientBuyGift example: enum:GiftID， Error Str: " + _str);
            return null;
        }
    }
}
