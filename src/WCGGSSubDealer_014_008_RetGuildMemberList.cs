/*
 * Hands the member list from the reply to the guild manager's onRetGuildMemberList. A null reply
 * is ignored, and no error code is read.
 */
using ZALSALIO.p014_GuildOp;

/// <summary>
/// 协议处理类
/// </summary>
public class WCGGSSubDealer_014_008_RetGuildMemberList : WCGSubDealer<ZALSALIO_014_008_RetGuildMemberList>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_014_008_RetGuildMemberList _msg)
    {
        if (_msg == null) return;

        // 将公会成员列表放入
        WCGSingleton<WCGGuildMgr>.instance.onRetGuildMemberList(_msg.getMemberList());
    }
}
