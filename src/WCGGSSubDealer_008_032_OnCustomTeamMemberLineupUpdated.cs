/*
 * Handles the push sent when a custom room member's lineup changes. The member's uid and the new
 * lineup are forwarded together, unchanged, to the custom battle protocol manager singleton.
 */
using ZALSALIO;

/// <summary>
/// 
/// 
/// def: 008 自定义对战 - 032 - 推送自定义房间玩家阵容变化
/// 
/// 
/// </summary>
public class WCGGSSubDealer_008_032_OnCustomTeamMemberLineupUpdated : WCGSubDealer<p008_CustomGameOpt.ZALSALIO_008_032_OnCustomTeamMemberLineupUpdated>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, p008_CustomGameOpt.ZALSALIO_008_032_OnCustomTeamMemberLineupUpdated _msg)
    {
        WCGSingleton<WCGCustomBattleProtocolMgr>.instance.onCustomTeamMemberLineupUpdated(_msg.getUid(), _msg.getLineup());
    }
}
