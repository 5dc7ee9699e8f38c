/*
 * Handles an invitation to join a custom battle. The team id, inviter name, dungeon id and maximum
 * player count are passed in one call to the custom battle manager.
 */
using ZALSALIO;

/// <summary>
/// 
/// def: 008 自定义对战 - 037 收到好友邀请加入自定义对战
/// 
/// </summary>
public class WCGGSSubDealer_008_037_OnCustomGameInvited : WCGSubDealer<p008_CustomGameOpt.ZALSALIO_008_037_OnCustomGameInvited>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, p008_CustomGameOpt.ZALSALIO_008_037_OnCustomGameInvited _msg) {
        WCGSingleton<WCGCustomBattleProtocolMgr>.instance.onCustomGameInvited(_msg.getTeamId(), _msg.getInviterName(), _msg.getDungeonId(), _msg.getMaxPlayerNum());
    }

}
