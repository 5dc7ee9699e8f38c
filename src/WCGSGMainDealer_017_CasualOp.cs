/// <summary>
/// Registers eleven casual-mode sub-dealers with the base main-order dealer built with 17 and 100.
/// Six Ret replies for lineups, card choices, race and match come first, followed by three On
/// updates.
/// </summary>
public class WCGSGMainDealer_017_CasualOp : ALBasicProtocolPack.ALBasicProtocolMainOrderDealer
{
   public WCGSGMainDealer_017_CasualOp()
      : base(17, 100)
   {
      regDealer(new WCGGSSubDealer_017_001_RetSetLineupInAll());
      regDealer(new WCGGSSubDealer_017_002_RetSetLineupInOwned());
      regDealer(new WCGGSSubDealer_017_003_RetQueryCardChoices());
      regDealer(new WCGGSSubDealer_017_004_RetSelectCardChoices());
      regDealer(new WCGGSSubDealer_017_005_RetChooseRace());
      regDealer(new WCGGSSubDealer_017_006_RetJoinCasualMatch());

      regDealer(new WCGGSSubDealer_017_051_OnRandCardAdded());
      regDealer(new WCGGSSubDealer_017_052_OnPendingItemsChged());
      regDealer(new WCGGSSubDealer_017_053_OnRandSelectStateChged());

      // The stat reply 017 and its On update 054 are registered last, as a pair.
      regDealer(new WCGGSSubDealer_017_017_RetCasualStatList());
      regDealer(new WCGGSSubDealer_017_054_OnCasualStatChged());
   }
}
