/*
 * Handles the reply to leaving a custom team. Only the error code is read; it is cast to
 * EErrWCGPlayerMatchingErr and passed to the custom battle protocol manager singleton.
 */
using ZALSALIO;

/// <summary>
/// 
/// 
/// def: 008 自定义对战 - 008 - 离开自定义组队
/// 
/// 
/// </summary>
public class WCGGSSubDealer_008_008_RetLeaveCustomTeam : WCGSubDealer<p008_CustomGameOpt.ZALSALIO_008_008_RetLeaveCustomTeam>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, p008_CustomGameOpt.ZALSALIO_008_008_RetLeaveCustomTeam _msg)
    {
        WCGSingleton<WCGCustomBattleProtocolMgr>.instance.retLeaveCustomTeam((EErrWCGPlayerMatchingErr)_msg.getErrorCode());
    }
}
