/*
 * Passes the goods from a limited-goods reply to the recharge shop manager; a null message is
 * ignored.
 */
using UnityEngine;
using ALBasicProtocolPack;

public class WCGGSSubDealer_021_001_ReqLimitedGoods : WCGSubDealer<ZALSALIO.p021_RechargeOp.ZALSALIO_021_001_RetLimitedGoods> {
    public WCGGSSubDealer_021_001_ReqLimitedGoods() { }
protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO.p021_RechargeOp.ZALSALIO_021_001_RetLimitedGoods _msg)
{
	if (_msg == null)
	{
		return;
	}
	WCGSingleton<WCGRechargeShopMgr>.instance.onRetLimitedGoods(_msg.getGoods());
}
}
