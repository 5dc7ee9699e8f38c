/*
 * Removes the member whose uid the notice carries, through the guild manager's onRemoveMember. A
 * null notice is ignored.
 */
using ZALSALIO.p014_GuildOp;

/// <summary>
/// 协议处理类
/// </summary>
public class WCGGSSubDealer_014_105_OnRemoveMember : WCGSubDealer<ZALSALIO_014_105_OnRemoveMember>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_014_105_OnRemoveMember _msg)
    {
        if (_msg == null) return;

        WCGSingleton<WCGGuildMgr>.instance.onRemoveMember(_msg.getUid());
    }
}
