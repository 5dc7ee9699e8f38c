/*
 * Handles the reply to agreeing to a slot exchange. Only the error code is read; it is cast to
 * EErrWCGPlayerMatchingErr and passed to retAgreeExchangeWithSlot on the custom battle manager.
 */
using ZALSALIO;

/// <summary>
/// 
/// 
/// def: 008 自定义对战 - 014 - 同意交换阵位申请
/// 
/// 
/// </summary>
public class WCGGSSubDealer_008_014_RetAgreeWithExchange : WCGSubDealer<p008_CustomGameOpt.ZALSALIO_008_014_RetAgreeWithExchange>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, p008_CustomGameOpt.ZALSALIO_008_014_RetAgreeWithExchange _msg) { 
        WCGSingleton<WCGCustomBattleProtocolMgr>.instance.retAgreeExchangeWithSlot((EErrWCGPlayerMatchingErr)_msg.getErrorCode());
    }
}
