/*
 * Handles the push sent when a player enters the custom room. It carries no error code; the new
 * member's slot is passed straight to the custom battle manager.
 */
using ZALSALIO;

/// <summary>
/// 
/// 
/// def: 008 自定义对战 - 030 推送自定义房间内有玩家进入
/// 
/// 
/// </summary>
public class WCGGSSubDealer_008_030_OnCustomTeamMemberAdded : WCGSubDealer<p008_CustomGameOpt.ZALSALIO_008_030_OnCustomTeamMemberAdded>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, p008_CustomGameOpt.ZALSALIO_008_030_OnCustomTeamMemberAdded _msg)
    {
        WCGSingleton<WCGCustomBattleProtocolMgr>.instance.onCustomTeammemberAdd(_msg.getSlot());
    }
}
