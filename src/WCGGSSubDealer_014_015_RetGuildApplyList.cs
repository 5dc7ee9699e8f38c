/*
 * Passes the application list from the reply to the guild manager's onRetGuildApplyList. A null
 * reply is dropped, and no error code is read.
 */
using ZALSALIO.p014_GuildOp;

/// <summary>
/// 协议处理类
/// </summary>
public class WCGGSSubDealer_014_015_RetGuildApplyList : WCGSubDealer<ZALSALIO_014_015_RetGuildApplyList>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_014_015_RetGuildApplyList _msg)
    {
        if (_msg == null) return;

        // 将公会申请列表放入
        WCGSingleton<WCGGuildMgr>.instance.onRetGuildApplyList(_msg.getApplyList());
    }
}
