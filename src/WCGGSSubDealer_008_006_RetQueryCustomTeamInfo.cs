/*
 * Handles the custom team info query reply. It casts the error code to EErrWCGPlayerMatchingErr
 * and forwards it in one call to the custom battle manager, together with the groups, team id and
 * dungeon id.
 */
using ZALSALIO;

/// <summary>
/// 
/// 
/// def: 008 自定义对战 - 006 - 申请加入自定义组队
/// 
/// 
/// </summary>
public class WCGGSSubDealer_008_006_RetQueryCustomTeamInfo : WCGSubDealer<p008_CustomGameOpt.ZALSALIO_008_006_RetQueryCustomTeamInfo>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, p008_CustomGameOpt.ZALSALIO_008_006_RetQueryCustomTeamInfo _msg)
    {
        WCGSingleton<WCGCustomBattleProtocolMgr>.instance.retQueryCustomTeamInfo((EErrWCGPlayerMatchingErr)_msg.getErrorCode(), _msg.getGroups(), _msg.getTeamId(), _msg.getDungeonId());
    }
}
