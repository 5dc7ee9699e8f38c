/*
 * Relays that another custom battle member started or stopped editing. The member's uid and the
 * editing flag go to the custom battle protocol manager's line-up editing handler.
 */
using ALBasicProtocolPack;

public class WCGGSSubDealer_008_046_OnOtherCustomMemberEditStateChged : WCGSubDealer<ZALSALIO.p008_CustomGameOpt.ZALSALIO_008_046_OnOtherCustomMemberEditStateChged>
{
    public WCGGSSubDealer_008_046_OnOtherCustomMemberEditStateChged()
    {
    }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p008_CustomGameOpt.ZALSALIO_008_046_OnOtherCustomMemberEditStateChged _msg)
    {
        WCGSingleton<WCGCustomBattleProtocolMgr>.instance.onOtherCustomBattleEditingLineUp(_msg.getUid(), _msg.getIsEditing());
    }
}
