/// <summary>
/// Registers ten equitable-arena sub-dealers with the base main-order dealer built with 15 and 60.
/// Nine are Ret replies numbered 001 to 010, and one is an On update numbered 050.
/// </summary>
public class WCGSGMainDealer_015_EquitableArenaOp : ALBasicProtocolPack.ALBasicProtocolMainOrderDealer
{
   public WCGSGMainDealer_015_EquitableArenaOp()
      : base(15, 60)
   {
      regDealer(new WCGGSSubDealer_015_001_RetQueryEquitableArenaInfo());
      regDealer(new WCGGSSubDealer_015_002_RetPickUpEquitableArenaPhasePrize());
      regDealer(new WCGGSSubDealer_015_003_RetPickUpEquitableArenaBalanceBox());
      regDealer(new WCGGSSubDealer_015_004_RetOpenEquitableArena());
      regDealer(new WCGGSSubDealer_015_005_RetJoinEquitableArenaMatch());
      regDealer(new WCGGSSubDealer_015_006_RetSetEquitableArenaTeamLineup());
      regDealer(new WCGGSSubDealer_015_007_RetConfirmEquitableArenaReady());
      regDealer(new WCGGSSubDealer_015_008_RetQueryEquitableArenaConfirmingInfo());
      regDealer(new WCGGSSubDealer_015_010_RetQueryEquitableArenaInfoOfType());

      // The single On update, 050, is registered after all the numbered replies.
      regDealer(new WCGGSSubDealer_015_050_OnUpdateEquitableArenaInfo());
   }
}
