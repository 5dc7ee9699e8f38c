/*
 * Handles the reply to kicking a custom team member. The error code is cast to
 * EErrWCGPlayerMatchingErr and passed to the manager method retKickCustomTeamMembet, spelled as it
 * stands.
 */
using ZALSALIO;

/// <summary>
/// 
/// 
/// def: 008 自定义对战 - 011 - 将伍记成员踢出房间
/// 
/// 
/// </summary>
public class WCGGSSubDealer_008_011_RetKickCustomTeamMember : WCGSubDealer<p008_CustomGameOpt.ZALSALIO_008_011_RetKickCustomTeamMember>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, p008_CustomGameOpt.ZALSALIO_008_011_RetKickCustomTeamMember _msg) {
        WCGSingleton<WCGCustomBattleProtocolMgr>.instance.retKickCustomTeamMembet((EErrWCGPlayerMatchingErr)_msg.getErrorCode());
    }
}
