/*
 * Forwards a notice that another player declined to join the team. The player's uid, their name
 * and a flag go to the custom battle protocol manager; the flag is true only when the reject type
 * equals 1.
 */
using ALBasicProtocolPack;

public class WCGGSSubDealer_008_043_OnOtherRejectJoinTeam : WCGSubDealer<ZALSALIO.p008_CustomGameOpt.ZALSALIO_008_043_OnOtherRejectJoinTeam>
{
    public WCGGSSubDealer_008_043_OnOtherRejectJoinTeam()
    {
    }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p008_CustomGameOpt.ZALSALIO_008_043_OnOtherRejectJoinTeam _msg)
    {
        WCGSingleton<WCGCustomBattleProtocolMgr>.instance.receiveRejectJoinTeamMsg(_msg.getUid(), _msg.getPlayerName(), _msg.getRejectType() == 1);
    }
}
