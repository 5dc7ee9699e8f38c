/*
 * Handles the push sent when a team member disconnects or reconnects. The member's uid and the
 * isOnline flag go to the manager's onTeamMemberOnlineStateChg, so both transitions arrive through
 * this one handler.
 */
using ZALSALIO;

/// <summary>
/// 
/// 
/// def: 008 自定义对战 - 042 - 推送玩家出现掉线或者恢复连接
/// 
/// 
/// </summary>
public class WCGGSSubDealer_008_042_OnMemberOnlineStateChanged : WCGSubDealer<p008_CustomGameOpt.ZALSALIO_008_042_OnMemberOnlineStateChanged>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, p008_CustomGameOpt.ZALSALIO_008_042_OnMemberOnlineStateChanged _msg) {
        WCGSingleton<WCGCustomBattleProtocolMgr>.instance.onTeamMemberOnlineStateChg(_msg.getUid(), _msg.getIsOnline());
    }
}
