/*
 * Handles the push sent when two slots have finished exchanging positions. Both slot ids are
 * forwarded in message order, slot 1 then slot 2, to the custom battle manager.
 */
using ZALSALIO;

/// <summary>
/// 
/// def: 008 自定义对战 - 038 自定义格子1、2 - 两个自定义对战队伍阵位交换成功
/// 
/// </summary>
public class WCGGSSubDealer_008_038_OnSlotMemberExchanged : WCGSubDealer<p008_CustomGameOpt.ZALSALIO_008_038_OnSlotMemberExchanged>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, p008_CustomGameOpt.ZALSALIO_008_038_OnSlotMemberExchanged _msg) {
        WCGSingleton<WCGCustomBattleProtocolMgr>.instance.onSlotMemberExchanged(_msg.getSlotId1(), _msg.getSlotId2());
    }
}
