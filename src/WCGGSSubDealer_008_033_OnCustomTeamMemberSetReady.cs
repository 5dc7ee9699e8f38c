/*
 * Handles the push that reports a teammate's ready state. The member uid and the isReady flag are
 * passed unchanged to the custom battle manager, so the same push covers both readying and
 * unreadying.
 */
using ZALSALIO;

/// <summary>
/// 
/// 
/// def: 008 自定义对战 - 033 - 推送队员玩家准备情况
/// 
/// 
/// </summary>
public class WCGGSSubDealer_008_033_OnCustomTeamMemberSetReady : WCGSubDealer<p008_CustomGameOpt.ZALSALIO_008_033_OnCustomTeamMemberSetReady>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, p008_CustomGameOpt.ZALSALIO_008_033_OnCustomTeamMemberSetReady _msg)
    {
        WCGSingleton<WCGCustomBattleProtocolMgr>.instance.onCustomTeamMemberSetReady(_msg.getUid(), _msg.getIsReady());
    }
}
