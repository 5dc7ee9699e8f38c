/*
 * Passes the refreshed member list from the notice to the guild manager's onRefreshMembers. A null
 * notice is ignored.
 */
using ZALSALIO.p014_GuildOp;

/// <summary>
/// 协议处理类
/// </summary>
public class WCGGSSubDealer_014_104_OnRefreshMember : WCGSubDealer<ZALSALIO_014_104_OnRefreshMember>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_014_104_OnRefreshMember _msg)
    {
        if (_msg == null) return;

        WCGSingleton<WCGGuildMgr>.instance.onRefreshMembers(_msg.getMemberList());
    }
}
