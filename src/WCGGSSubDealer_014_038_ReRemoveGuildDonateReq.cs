/*
 * Forwards the guild id and request id from the notice to the guild manager's
 * onRetRemoveGuildDonateReq. A null message is ignored.
 */
using ZALSALIO.p014_GuildOp;

/// <summary>
/// 协议处理类
/// </summary>
public class WCGGSSubDealer_014_038_ReRemoveGuildDonateReq : WCGSubDealer<ZALSALIO_014_038_ReRemoveGuildDonateReq>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_014_038_ReRemoveGuildDonateReq _msg)
    {
        if (_msg == null) return;

        WCGSingleton<WCGGuildMgr>.instance.onRetRemoveGuildDonateReq(_msg.getGuildId(), _msg.getReqId());
    }
}
