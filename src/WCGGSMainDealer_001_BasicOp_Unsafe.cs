/// <summary>
/// Registers five sub-dealers with the base main-order dealer, which is constructed with 1 and 30,
/// so their handlers are grouped under main order 1.
/// </summary>
public class WCGGSMainDealer_001_BasicOp_Unsafe : ALBasicProtocolPack.ALBasicProtocolMainOrderDealer
{
   public WCGGSMainDealer_001_BasicOp_Unsafe() : base(1, 30)
   {
      regDealer(new WCGGSSubDealer_001_001_ReqBasicInfo());
      regDealer(new WCGGSSubDealer_001_002_HeartPack());
      regDealer(new WCGGSSubDealer_001_003_ReRetReloginKey());
      regDealer(new WCGGSSubDealer_001_020_RetReconnectInfo());
      regDealer(new WCGGSSubDealer_001_021_ReceivedMsg());
   }
}
