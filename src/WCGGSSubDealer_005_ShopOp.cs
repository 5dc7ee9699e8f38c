/*
 * Passes shop and purchase replies to the WCGShopProtocolMgr singleton, casting each numeric shop
 * type to EWCGShopType. None of these handlers checks for a null message. None of them branches on
 * an error code either: the purchase handler passes its code along and leaves the outcome to the
 * manager. The update push forwards its goods field unchanged.
 */
using ALBasicProtocolPack;
// 商城
public class WCGGSSubDealer_005_001_RetShopInfo : WCGSubDealer<ZALSALIO.p005_ShopOp.ZALSALIO_005_001_RetShopInfo>
{
    public WCGGSSubDealer_005_001_RetShopInfo()
    { }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p005_ShopOp.ZALSALIO_005_001_RetShopInfo _msg)
    {
        // A null goods list selects the info-only call with shop type, remaining seconds and flash
        // flag. Otherwise the list goes along as well. The flag is true only for the value 1, so 0
        // or 2 both give false.
        if (_msg.getGoodsList() == null)
        {
            WCGSingleton<WCGShopProtocolMgr>.instance.receiveShopInfo((EWCGShopType)_msg.getShopType(), _msg.getRemainsec(), _msg.getFlashIcon() == 1);
        }
        else
        {
            // _msg.getFlashIcon()  1 表示新~
            WCGSingleton<WCGShopProtocolMgr>.instance.receiveShopGoodsListInfo((EWCGShopType)_msg.getShopType(), _msg.getRemainsec(), _msg.getFlashIcon() == 1, _msg.getGoodsList());

        }
    }
}

//购入商品
public class WCGGSSubDealer_005_002_RetBuyGoods : WCGSubDealer<ZALSALIO.p005_ShopOp.ZALSALIO_005_002_RetBuyGoods>
{
    public WCGGSSubDealer_005_002_RetBuyGoods()
    { }

    /// <summary>
    /// Hands the purchase result to the shop protocol manager.
    /// </summary>
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p005_ShopOp.ZALSALIO_005_002_RetBuyGoods _msg)
    {
        // The error code is forwarded as is, together with goods id, shop type and buy count, so
        // success and failure handling both live in receiveBuyGoods.
        WCGSingleton<WCGShopProtocolMgr>.instance.receiveBuyGoods(_msg.getErrorCode(), _msg.getGoodsId(), (EWCGShopType)_msg.getShopType(), _msg.getBuyNum());
    }
}

//服务器统一协议
public class WCGGSSubDealer_005_020_OnUpdateGoodsInfo : WCGSubDealer<ZALSALIO.p005_ShopOp.ZALSALIO_005_020_OnUpdateGoodsInfo>
{
    public WCGGSSubDealer_005_020_OnUpdateGoodsInfo()
    { }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p005_ShopOp.ZALSALIO_005_020_OnUpdateGoodsInfo _msg)
    {
        // Server-pushed goods changes go straight to the manager, with no null or error check
        // here.
        WCGSingleton<WCGShopProtocolMgr>.instance.receiveUpdateGoodsInfo(_msg.getGoods());
    }
}
