/*
 * Handles the push that reports leaving the custom multiplayer team. The message's slot id is cast
 * to int before it is handed to the custom battle manager.
 */
using ZALSALIO;

/// <summary>
/// 
/// 
/// def: 008 自定义对战 - 035 推送离开自定义多人队伍
/// 
/// 
/// </summary>
public class WCGGSSubDealer_008_035_OnLeaveCustomTeam : WCGSubDealer<p008_CustomGameOpt.ZALSALIO_008_035_OnLeaveCustomTeam>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, p008_CustomGameOpt.ZALSALIO_008_035_OnLeaveCustomTeam _msg) { 
        WCGSingleton<WCGCustomBattleProtocolMgr>.instance.onLeaveCustomTeam((int)_msg.getSlotId());
    }
}
