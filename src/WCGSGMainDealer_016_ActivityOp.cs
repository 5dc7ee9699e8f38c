/// <summary>
/// Registers nine sub-dealers with the base main-order dealer built with 16 and 50, in two groups
/// that each put Ret replies before On notifications.
/// </summary>
public class WCGSGMainDealer_016_ActivityOp : ALBasicProtocolPack.ALBasicProtocolMainOrderDealer
{
   public WCGSGMainDealer_016_ActivityOp()
      : base(16, 50)
   {
      // 活动逻辑
      regDealer(new WCGGSSubDealer_016_001_RetActivityData());
      regDealer(new WCGGSSubDealer_016_003_RetActivityDone());

      // The 03x notifications pair with the activity replies, and the 04x ones with the
      // achievement replies.
      regDealer(new WCGGSSubDealer_016_030_OnActivitySeverStateChg());
      regDealer(new WCGGSSubDealer_016_031_OnActivityDoneInfo());
      regDealer(new WCGGSSubDealer_016_032_OnActivityCounterChged());

      // 成就逻辑
      regDealer(new WCGGSSubDealer_016_011_RetAchieveData());
      regDealer(new WCGGSSubDealer_016_013_RetAchieveDone());

      regDealer(new WCGGSSubDealer_016_041_OnAchieveDoneInfo());
      regDealer(new WCGGSSubDealer_016_042_OnAchieveCounterChg());
   }
}
