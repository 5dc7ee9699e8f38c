/*
 * Handles the reply to adding a robot to a custom team. Only the error code is read; it is cast to
 * EErrWCGPlayerMatchingErr and passed to the custom battle protocol manager singleton.
 */
using ZALSALIO;

/// <summary>
/// 
/// 
/// def: 008 自定义对战 - 007 - 为自定义组队添加机器人
/// 
/// 
/// </summary>
public class WCGGSSubDealer_008_007_RetAddCustomTeamRobot : WCGSubDealer<p008_CustomGameOpt.ZALSALIO_008_007_RetAddCustomTeamRobot>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, p008_CustomGameOpt.ZALSALIO_008_007_RetAddCustomTeamRobot _msg)
    {
        WCGSingleton<WCGCustomBattleProtocolMgr>.instance.retAddCustomTeamRobot((EErrWCGPlayerMatchingErr)_msg.getErrorCode());
    }
}
