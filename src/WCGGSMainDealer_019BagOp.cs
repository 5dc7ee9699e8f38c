/// <summary>
/// Registers five bag sub-dealers, numbered 001 to 005, with the base main-order dealer constructed
/// with 19 and 50.
/// </summary>
public class WCGGSMainDealer_019BagOp : ALBasicProtocolPack.ALBasicProtocolMainOrderDealer
{
   public WCGGSMainDealer_019BagOp()
      : base(19, 50)
   {
      regDealer(new WCGGSSubDealer_019_001_RetBagItemList());
      regDealer(new WCGGSSubDealer_019_002_RetBagSellItem());
      regDealer(new WCGGSSubDealer_019_003_RetBagUseItem());
      regDealer(new WCGGSSubDealer_019_004_RetUpdateBagItem());
      regDealer(new WCGGSSubDealer_019_005_RetRemoveBagItem());
   }
}
