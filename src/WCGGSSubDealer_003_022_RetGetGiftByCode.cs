/*
 * Broadcasts the gift-code redemption error code as ON_RECEIVE_GIFT_EXCHANGE_CODE, success
 * included, so listeners decide the outcome.
 */
using UnityEngine;
using ZALSALIO.p003_NormalOp;
using ALBasicProtocolPack;

/// <summary>
/// 领取礼包码的奖品 - 返回结果 
/// </summary>
public class WCGGSSubDealer_003_022_RetGetGiftByCode : WCGSubDealer<ZALSALIO_003_022_RetGetGiftByCode>
{
    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_003_022_RetGetGiftByCode _msg)
    {
        WinMsg.SendMsg(WinMsgType.ON_RECEIVE_GIFT_EXCHANGE_CODE, _msg.getErrCode());
    }
}
