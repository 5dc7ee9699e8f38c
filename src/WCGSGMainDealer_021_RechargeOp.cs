/// <summary>
/// Registers three recharge sub-dealers, two Ret replies and one On update, with the base
/// main-order dealer built with 21 and 100.
/// </summary>
public class WCGSGMainDealer_021_RechargeOp : ALBasicProtocolPack.ALBasicProtocolMainOrderDealer
{
   public WCGSGMainDealer_021_RechargeOp()
      : base(21, 100)
   {
      regDealer(new WCGGSSubDealer_021_001_RetLimitedGoods());
      regDealer(new WCGGSSubDealer_021_002_RetQueryUnRechargedOrder());

      regDealer(new WCGGSSubDealer_021_051_OnLimitedGoodUpdated());
   }
}
