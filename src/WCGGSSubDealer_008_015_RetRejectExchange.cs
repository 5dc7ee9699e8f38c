/*
 * Handles the reply to rejecting a slot exchange. Only the error code is read; it is cast to
 * EErrWCGPlayerMatchingErr and passed to retRejectExchangeWithSlot on the custom battle manager.
 */
using ZALSALIO;

/// <summary>
/// 
/// 
/// def: 008 自定义对战 - 015 - 拒绝交换阵位申请
/// 
/// 
/// </summary>
public class WCGGSSubDealer_008_015_RetRejectExchange : WCGSubDealer<p008_CustomGameOpt.ZALSALIO_008_015_RetRejectExchange>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, p008_CustomGameOpt.ZALSALIO_008_015_RetRejectExchange _msg) {
        WCGSingleton<WCGCustomBattleProtocolMgr>.instance.retRejectExchangeWithSlot((EErrWCGPlayerMatchingErr)_msg.getErrorCode());
    }
}
