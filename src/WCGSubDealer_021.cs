/*
 * Handlers for three recharge messages. Each class is a WCGSubDealer bound to one
 * ZALSALIO.p021_RechargeOp message type, and its _dealProtocolByLog passes the message payload to
 * the shared WCGRechargeShopMgr singleton.
 */
using UnityEngine;
using ALBasicProtocolPack;
using Common;
using ZALSALIO;
using OBLANOR;

public class WCGGSSubDealer_021_001_RetLimitedGoods : WCGSubDealer<ZALSALIO.p021_RechargeOp.ZALSALIO_021_001_RetLimitedGoods>
{
    public WCGGSSubDealer_021_001_RetLimitedGoods() : base()
    {
    }
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p021_RechargeOp.ZALSALIO_021_001_RetLimitedGoods _msg)
    {
        // A null message ends handling without touching the shop manager.
        if (null == _msg)
        {
            return;
        }
        // Passes the whole goods list from getGoods in a single call.
        WCGSingleton<WCGRechargeShopMgr>.instance.onRetLimitedGoods(_msg.getGoods());
    }
}

public class WCGGSSubDealer_021_002_RetQueryUnRechargedOrder : WCGSubDealer<ZALSALIO.p021_RechargeOp.ZALSALIO_021_002_RetQueryUnRechargedOrder>
{
    public WCGGSSubDealer_021_002_RetQueryUnRechargedOrder()
        : base()
    {

    }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p021_RechargeOp.ZALSALIO_021_002_RetQueryUnRechargedOrder _msg)
    {
        if (null == _msg)
        {
            return;
        }
    }
}

public class WCGGSSubDealer_021_051_OnLimitedGoodUpdated : WCGSubDealer<ZALSALIO.p021_RechargeOp.ZALSALIO_021_051_OnLimitedGoodUpdated>
{
    public WCGGSSubDealer_021_051_OnLimitedGoodUpdated()
        : base()
    {

    }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p021_RechargeOp.ZALSALIO_021_051_OnLimitedGoodUpdated _msg)
    {
        if (null == _msg)
        {
            return;
        }
        // Passes a single updated good info, whereas 001 passes the whole goods list.
        WCGSingleton<WCGRechargeShopMgr>.instance.onRetUpdateGoodsRechargeLimit(_msg.getGoodInfo());
    }
}
