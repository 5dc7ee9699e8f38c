/// <summary>
/// Registers four chat sub-dealers with the base main-order dealer built with 13 and 30: team chat
/// reply and notify, and battle quick messages.
/// </summary>
public class WCGSGMainDealer_013_ChatOp : ALBasicProtocolPack.ALBasicProtocolMainOrderDealer
{
	public WCGSGMainDealer_013_ChatOp()
		: base(13, 30)
	{
        regDealer(new WCGGSSubDealer_013_001_RetTeamChat());
        regDealer(new WCGGSSubDealer_013_011_OnTeamChatNotify());
        regDealer(new WCGGSSubDealer_013_020_RetBattleQuickMessageInfo());
        regDealer(new WCGGSSubDealer_013_021_RetChangeBattleQuickMessageInfo());
	}
}
