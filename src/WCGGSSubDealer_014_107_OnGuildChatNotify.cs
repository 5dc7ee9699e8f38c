/*
 * Adds the chat entry from a guild chat notice through the guild manager's onAddChat. A null
 * notice is dropped.
 */
using ZALSALIO.p014_GuildOp;

/// <summary>
/// 协议处理类
/// </summary>
public class WCGGSSubDealer_014_107_OnGuildChatNotify : WCGSubDealer<ZALSALIO_014_107_OnGuildChatNotify>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_014_107_OnGuildChatNotify _msg)
    {
        if (_msg == null) return;

        WCGSingleton<WCGGuildMgr>.instance.onAddChat(_msg.getChatInfo());
    }
}
