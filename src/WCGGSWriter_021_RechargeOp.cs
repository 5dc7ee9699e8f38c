/// <summary>
/// Returns new recharge-group requests; neither method sets any field, so each call yields a fresh
/// empty object.
/// </summary>
public static class WCGGSWriter_021_RechargeOp {
    public static OBLANOR.p021_RechargeOp.OBLANOR_021_001_ReqLimitedGoods make_001_ReqLimitedGoods() {
		return new OBLANOR.p021_RechargeOp.OBLANOR_021_001_ReqLimitedGoods();
	}
	
	public static OBLANOR.p021_RechargeOp.OBLANOR_021_002_ReqQueryUnRechargedOrder make_002_ReqQueryUnRechargedOrder() {
		return new OBLANOR.p021_RechargeOp.OBLANOR_021_002_ReqQueryUnRechargedOrder();
	}
}
