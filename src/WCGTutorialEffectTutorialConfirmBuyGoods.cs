/// <summary>
/// Tutorial effect that holds one shop goods reference ID. readVariable logs and returns null for
/// empty text or for text that is not a single long, so a returned object always has a parsed ID.
/// </summary>
public class WCGTutorialEffectTutorialConfirmBuyGoods : _AWCGTutorialEffectInfo
{
    private long _m_lShopGoodsRefId;

    protected WCGTutorialEffectTutorialConfirmBuyGoods()
    {

    }

    public long shopGoodsRefId
    {
        get { return _m_lShopGoodsRefId; }
    }

    public override EWCGTutorialEffectType effectType
    {
        get { return EWCGTutorialEffectType.CONFIRM_BUY_GOODS; }
    }

    public static WCGTutorialEffectTutorialConfirmBuyGoods readVariable(string _str)
    {
        if (string.IsNullOrEmpty(_str))
        {
            UnityEngine.Debug.LogError("效果配置错误 - CONFIRM_BUY_GOODS example: enum:shopgoodsRefId， Error Str: " + _str);
            return null;
        }
        WCGTutorialEffectTutorialConfirmBuyGoods result = new WCGTutorialEffectTutorialConfirmBuyGoods();
        try
        {
            // Example: "2005" parses to 2005, while "2005:1" fails because the text is not split.
            result._m_lShopGoodsRefId = long.Parse(_str);
            return result;
        }
        catch (System.Exception /*e*/)
        {
            UnityEngine.Debug.LogError("效果配置错误 - CONFIRM_BUY_GOODS example: enum:shopgoodsRefId， Error Str: " + _str);
            return null;
        }
    }
}
