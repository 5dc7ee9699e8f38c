/*
 * Handles the push that opens a slot exchange session between two members. It forwards the timeout
 * in seconds, the requester's uid and the target's uid to the custom battle manager.
 */
using ZALSALIO;

/// <summary>
/// 
/// def: 008 自定义对战 - 039 自定义格子1 发起与 自定义格子2 发起阵位交换请求
/// 
/// </summary>
public class WCGGSSubDealer_008_039_OnExchangeSessionBegin : WCGSubDealer<p008_CustomGameOpt.ZALSALIO_008_039_OnExchangeSessionBegin>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, p008_CustomGameOpt.ZALSALIO_008_039_OnExchangeSessionBegin _msg) {
        WCGSingleton<WCGCustomBattleProtocolMgr>.instance.onExchangeSessionBegin(_msg.getTimeOutSec(), _msg.getSrcUid(), _msg.getTargetUid());
    }

}
