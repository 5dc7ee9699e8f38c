using ALBasicProtocolPack;

/// <summary>
/// Replaces the player's list of battle quick messages with the server's id list.
/// </summary>
public class WCGGSSubDealer_013_020_RetBattleQuickMessageInfo : WCGSubDealer<ZALSALIO.p013_ChatOp.ZALSALIO_013_020_RetBattleQuickMessageInfo>
{
    public WCGGSSubDealer_013_020_RetBattleQuickMessageInfo()
    {
    }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p013_ChatOp.ZALSALIO_013_020_RetBattleQuickMessageInfo _msg)
    {
        if (_msg == null)
        {
            return;
        }
        // The whole list: its slots are made anew, as many as the general settings give.
        WCGSingleton<WCGBattleCommunicationMgr>.instance.init();
        WCGSingleton<WCGBattleCommunicationMgr>.instance.onUpdateQuickMessageList(_msg.getIdList());
    }
}
