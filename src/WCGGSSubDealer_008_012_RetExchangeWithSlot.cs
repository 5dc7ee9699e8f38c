/*
 * Handles the reply to requesting a position exchange with another slot. Only the error code is
 * read; it is cast to EErrWCGPlayerMatchingErr and passed to the custom battle manager.
 */
using ZALSALIO;

/// <summary>
/// 
/// 
/// def: 008 自定义对战 - 012 - 向指定slot玩家发起交换阵位申请
/// 
/// 
/// </summary>
public class WCGGSSubDealer_008_012_RetExchangeWithSlot : WCGSubDealer<p008_CustomGameOpt.ZALSALIO_008_012_RetExchangeWithSlot>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, p008_CustomGameOpt.ZALSALIO_008_012_RetExchangeWithSlot _msg) {
        WCGSingleton<WCGCustomBattleProtocolMgr>.instance.retExchangeWithSlot((EErrWCGPlayerMatchingErr)_msg.getErrorCode());
    }
}
