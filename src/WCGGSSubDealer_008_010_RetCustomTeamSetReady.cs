/*
 * Handles the reply to a member setting ready state. Only the error code is read; it is cast to
 * EErrWCGPlayerMatchingErr and passed to the custom battle protocol manager.
 */
using ZALSALIO;

/// <summary>
/// 
/// 
/// def: 008 自定义对战 - 010 - 队员设定准备状态
/// 
/// 
/// </summary>
public class WCGGSSubDealer_008_010_RetCustomTeamSetReady : WCGSubDealer<p008_CustomGameOpt.ZALSALIO_008_010_RetCustomTeamSetReady>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, p008_CustomGameOpt.ZALSALIO_008_010_RetCustomTeamSetReady _msg) {
        WCGSingleton<WCGCustomBattleProtocolMgr>.instance.retCustomTeamSetReady((EErrWCGPlayerMatchingErr)_msg.getErrorCode());
    }
}
