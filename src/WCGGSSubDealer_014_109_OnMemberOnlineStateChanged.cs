/*
 * Forwards a member's uid and online flag from the notice to the guild manager's
 * onGuildMemberOnlineStateChange. A null notice is ignored.
 */
using ZALSALIO.p014_GuildOp;

/// <summary>
/// 协议处理类
/// </summary>
public class WCGGSSubDealer_014_109_OnMemberOnlineStateChanged : WCGSubDealer<ZALSALIO_014_109_OnMemberOnlineStateChanged>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_014_109_OnMemberOnlineStateChanged _msg)
    {
        if (_msg == null) return;

        WCGSingleton<WCGGuildMgr>.instance.onGuildMemberOnlineStateChange(_msg.getUid(), _msg.getIsOnline());
    }
}
