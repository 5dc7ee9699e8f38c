/*
 * Handles the push that closes a slot exchange session. The raw reason is cast to
 * EWCGCusstomGameExchangeClose and forwarded with the requester and target uids to the custom
 * battle manager.
 */
using ZALSALIO;

/// <summary>
/// 
/// def: 008 自定义对战 - 040 自定义格子1 发起与 自定义格子2 阵位交换请求成功失效
/// 
/// </summary>
public class WCGGSSubDealer_008_040_OnExchangeSessionEnd : WCGSubDealer<p008_CustomGameOpt.ZALSALIO_008_040_OnExchangeSessionEnd>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, p008_CustomGameOpt.ZALSALIO_008_040_OnExchangeSessionEnd _msg) { 
        WCGSingleton<WCGCustomBattleProtocolMgr>.instance.onExchangeSessionEnd((EWCGCusstomGameExchangeClose)_msg.getReason(), _msg.getSrcUid(), _msg.getTargetUid());
    }

}
