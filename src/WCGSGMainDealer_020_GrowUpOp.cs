/// <summary>
/// Registers five grow-up sub-dealers with the base main-order dealer built with 20 and 60: three
/// Ret replies and two On updates numbered 050 and 051.
/// </summary>
public class WCGSGMainDealer_020_GrowUpOp : ALBasicProtocolPack.ALBasicProtocolMainOrderDealer
{
   public WCGSGMainDealer_020_GrowUpOp()
      : base(20, 60)
   {
      regDealer(new WCGGSSubDealer_020_001_RetGrowUpInfo());
      regDealer(new WCGGSSubDealer_020_002_RetTakeReward());
      regDealer(new WCGGSSubDealer_020_003_RetTakeSubReward());

      regDealer(new WCGGSSubDealer_020_050_OnSubTaskUpdated());
      regDealer(new WCGGSSubDealer_020_051_OnEnterNextLevel());
   }
}
