/*
 * Handles the reply to cancelling a pending slot exchange request. Only the error code is read; it
 * is cast to EErrWCGPlayerMatchingErr and forwarded to the custom battle protocol manager
 * singleton.
 */
using ZALSALIO;

/// <summary>
/// 
/// 
/// def: 008 自定义对战 - 013 - 取消交换阵位申请
/// 
/// 
/// </summary>
public class WCGGSSubDealer_008_013_RetCancelExchangeWithSlot : WCGSubDealer<p008_CustomGameOpt.ZALSALIO_008_013_RetCancelExchangeWithSlot>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, p008_CustomGameOpt.ZALSALIO_008_013_RetCancelExchangeWithSlot _msg) {
        WCGSingleton<WCGCustomBattleProtocolMgr>.instance.retCancelExchangeWithSlot((EErrWCGPlayerMatchingErr)_msg.getErrorCode());
    }
}
