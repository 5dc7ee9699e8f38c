/*
 * Receives the send-chat reply and reads nothing from it, so null and non-null replies both end
 * without effect.
 */
using ZALSALIO.p014_GuildOp;

/// <summary>
/// 协议处理类
/// </summary>
public class WCGGSSubDealer_014_018_RetSendGuildChat : WCGSubDealer<ZALSALIO_014_018_RetSendGuildChat>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_014_018_RetSendGuildChat _msg)
    {
        if (_msg == null) return;
    }
}
