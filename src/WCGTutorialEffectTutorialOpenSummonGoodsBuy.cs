/// <summary>
/// Tutorial effect that holds one shop goods reference ID. readVariable logs and returns null for
/// empty text or text that is not a single long, so a returned object always carries a parsed ID.
/// </summary>
public class WCGTutorialEffectTutorialOpenSummonGoodsBuy : _AWCGTutorialEffectInfo
{
    private long _m_lShopGoodsRefId;

    protected WCGTutorialEffectTutorialOpenSummonGoodsBuy()
    {

    }

    public long shopGoodsRefId
    {
        get { return _m_lShopGoodsRefId; }
    }

    public override EWCGTutorialEffectType effectType
    {
        get { return EWCGTutorialEffectType.OPEN_SUMMON_GOODS_BUY; }
    }

    public static WCGTutorialEffectTutorialOpenSummonGoodsBuy readVariable(string _str)
    {
        if (string.IsNullOrEmpty(_str))
        {
            UnityEngine.Debug.LogError("效果配置错误 - OPEN_SUMMON_GOODS_BUY example: enum:shopgoodsRefId， Error Str: " + _str);
            return null;
        }
        WCGTutorialEffectTutorialOpenSummonGoodsBuy result = new WCGTutorialEffectTutorialOpenSummonGoodsBuy();
        try
        {
            // Example: "3001" parses to 3001; text with a colon or letters goes to the catch and
            // returns null.
            result._m_lShopGoodsRefId = long.Parse(_str);
            return result;
        }
        catch (System.Exception /*e*/)
        {
            UnityEngine.Debug.LogError("效果配置错误 - OPEN_SUMMON_GOODS_BUY example: enum:shopgoodsRefId， Error Str: " + _str);
            return null;
        }
    }
}
