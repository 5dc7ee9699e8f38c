/*
 * Builds the dispatcher for the shop main protocol order and registers five sub-dealers, with 003
 * registered after 020.
 */
using ALBasicProtocolPack;

public class WCGGSMainDealer_005_ShopOp : ALBasicProtocolMainOrderDealer
{
    public WCGGSMainDealer_005_ShopOp() :
        base((int)_EWCGGSGameServerMainProtocolOrder.ShopOp, (int)_EWCGGSGameServerShopSubProtocolOrder.MaxGameServerShopOrderCnt)
    {
        regDealer(new WCGGSSubDealer_005_001_RetShopInfo());
        regDealer(new WCGGSSubDealer_005_002_RetBuyGoods());
        regDealer(new WCGGSSubDealer_005_020_OnUpdateGoodsInfo());
        regDealer(new WCGGSSubDealer_005_003_RetBuyServerGoods());
        regDealer(new WCGGSSubDealer_005_021_OnShopRefreshIconChged());
    }
}
