/*
 * Forwards the chat list from the load reply to the guild manager's onRetGuildChatList. Only a
 * null reply is skipped, and no error code is checked.
 */
using ZALSALIO.p014_GuildOp;

/// <summary>
/// 协议处理类
/// </summary>
public class WCGGSSubDealer_014_017_RetLoadGuildChatList : WCGSubDealer<ZALSALIO_014_017_RetLoadGuildChatList>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_014_017_RetLoadGuildChatList _msg)
    {
        if (_msg == null) return;

        // 将公会消息列表构建
        WCGSingleton<WCGGuildMgr>.instance.onRetGuildChatList(_msg.getChatList());
    }
}
