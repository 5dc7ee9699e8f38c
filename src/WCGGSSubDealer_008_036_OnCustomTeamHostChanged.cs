/*
 * Handles the push sent when the custom team's host changes. Only the new host's uid is read from
 * the message and forwarded to the custom battle protocol manager.
 */
using ZALSALIO;

/// <summary>
/// 
/// 
/// def: 008 自定义对战 - 036 - 推送自定义队伍队长改变
/// 
/// 
/// </summary>
public class WCGGSSubDealer_008_036_OnCustomTeamHostChanged : WCGSubDealer<p008_CustomGameOpt.ZALSALIO_008_036_OnCustomTeamHostChanged>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, p008_CustomGameOpt.ZALSALIO_008_036_OnCustomTeamHostChanged _msg)
    {
        WCGSingleton<WCGCustomBattleProtocolMgr>.instance.OnCustomTeamHostChanged(_msg.getNewHostUid());
    }
}
