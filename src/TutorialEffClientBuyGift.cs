/*
 * Handles the C_BUY_GIFT tutorial effect by looking up the recharge goods for the gift ID and
 * starting a purchase through the SDK pay manager, with the recharge shop manager's onBuyCallBack
 * as the callback.
 */
using UnityEngine;


public class TutorialEffClientBuyGift : WCGTutorialEffectDealer
{
    public override EWCGTutorialEffectType effectType
    {
        get
        {
            return EWCGTutorialEffectType.C_BUY_GIFT;
        }
    }

    public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, WCGPlayerVariableVarInfo _varVariableInfo, long _timeline)
    {
        WCGTutorialEffectClientBuyGift effectInfo = _effectInfo as WCGTutorialEffectClientBuyGift;

        LANRARIARechargeGoodsInfo info = WCGSingleton<WCGRechargeShopMgr>.instance.getRechargeGoodsInfo(effectInfo.GiftID);
        // An unknown gift ID ends the effect quietly, with no purchase and no log.
        if (null == info)
        {
            return;
        }
        // Price, gem count, game goods ID, name and SDK goods ID all come from the goods config,
        // and the count and game ID are sent as strings.
        WCGSingleton<WCGSDKAPIPayMgr>.instance.buy(info.goodsInfoCfg.recharge_price,
                                            info.goodsInfoCfg.gem_count.ToString(), 
                                            info.goodsInfoCfg.game_goods_id.ToString(), 
                                            info.goodsInfoCfg.goods_name, 
                                            info.goodsInfoCfg.sdkGoodsId, 
                                            info.getExtendParam(0),
                                            WCGSingleton<WCGRechargeShopMgr>.instance.onBuyCallBack);
    }
}
