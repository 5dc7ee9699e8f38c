/// <summary>
/// Registers seven summon sub-dealers, Ret replies numbered 001 to 007, with the base main-order
/// dealer built with 18 and 40.
/// </summary>
public class WCGSGMainDealer_018_SummonOp : ALBasicProtocolPack.ALBasicProtocolMainOrderDealer
{
   public WCGSGMainDealer_018_SummonOp()
      : base(18, 40)
   {
      // 召唤物系统
      regDealer(new WCGGSSubDealer_018_001_RetSummonList());
      regDealer(new WCGGSSubDealer_018_002_RetUnlockSummon());
      regDealer(new WCGGSSubDealer_018_003_RetAKeyOpenSummon());
      regDealer(new WCGGSSubDealer_018_004_RetOpenSummon());
      regDealer(new WCGGSSubDealer_018_005_RetSummonInfo());
      regDealer(new WCGGSSubDealer_018_006_RetSpeedUpSummon());
      regDealer(new WCGGSSubDealer_018_007_RetChgUnlock());
   }
}
