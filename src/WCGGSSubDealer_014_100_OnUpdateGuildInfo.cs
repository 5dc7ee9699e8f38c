/*
 * Passes the guild info carried by the update notice to the guild manager's onUpdateGuildInfo. A
 * null notice is dropped.
 */
using ZALSALIO.p014_GuildOp;

/// <summary>
/// 协议处理类
/// </summary>
public class WCGGSSubDealer_014_100_OnUpdateGuildInfo : WCGSubDealer<ZALSALIO_014_100_OnUpdateGuildInfo>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_014_100_OnUpdateGuildInfo _msg)
    {
        if (_msg == null) return;
        
        WCGSingleton<WCGGuildMgr>.instance.onUpdateGuildInfo(_msg.getGuildInfo());
    }
}
