/*
 * Handles the push sent when a player leaves the custom room. It carries no error code; the
 * departing slot id is forwarded unchanged to the custom battle protocol manager.
 */
using ZALSALIO;

/// <summary>
/// 
/// 
/// def: 008 自定义对战 - 031 - 推送自定义房间玩家离开
/// 
/// 
/// </summary>
public class WCGGSSubDealer_008_031_OnCustomTeamMemberLeaved : WCGSubDealer<p008_CustomGameOpt.ZALSALIO_008_031_OnCustomTeamMemberLeaved>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, p008_CustomGameOpt.ZALSALIO_008_031_OnCustomTeamMemberLeaved _msg)
    {
        WCGSingleton<WCGCustomBattleProtocolMgr>.instance.onCustomTeamMemberLeaved(_msg.getSlotId());
    }
}
