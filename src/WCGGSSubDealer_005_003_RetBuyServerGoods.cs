/*
 * Turns a successful server goods purchase reply into an SDK payment. The server goods id maps to
 * a server goods config, whose game goods id finds the recharge goods info. That info's config and
 * the server's extra info then go to WCGSDKAPIPayMgr.buy.
 */
using UnityEngine;
using ALBasicProtocolPack;
using ZALSALIO.p005_ShopOp;

/// <summary>
/// 商城购买
/// </summary>
public class WCGGSSubDealer_005_003_RetBuyServerGoods : WCGSubDealer<ZALSALIO_005_003_RetBuyServerGoods>
{
    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_005_003_RetBuyServerGoods _msg)
    {
        if (_msg == null)
        {
            return;
        }
        
        if (_msg.getErrorCode() != (int)EWCGErrorType.SUCCESS)
        {
            return;
        }

        WCGServerGoodsRefObj serverGoods = WCGSingleton<WCGRefCoreMgr>.instance.serverGoodsMap.getRef(_msg.getServerGoodsId());
        // Each failed lookup ends silently without starting a payment, just like a null message or
        // an error code.
        if (serverGoods == null)
        {
            return;
        }
        LANRARIARechargeGoodsInfo _info = WCGSingleton<WCGRechargeShopMgr>.instance.getRechargeGoodsInfo(serverGoods.game_goods_id);
        if (_info == null)
        {
            return;
        }

        WCGSingleton<WCGSDKAPIPayMgr>.instance.buy(_info.goodsInfoCfg.recharge_price, _info.goodsInfoCfg.gem_count.ToString(),
            _info.goodsInfoCfg.game_goods_id.ToString(), _info.goodsInfoCfg.goods_name, _info.goodsInfoCfg.sdkGoodsId,
            _msg.getServerExInfo(), WCGSingleton<WCGRechargeShopMgr>.instance.onBuyCallBack);
    }
}
