/*
 * Passes the guild list from a search reply to the guild manager's onRetSearchGuild. A null reply
 * is dropped, and no error code is checked.
 */
using ZALSALIO.p014_GuildOp;

/// <summary>
/// 协议处理类
/// </summary>
public class WCGGSSubDealer_014_007_RetSearchGuild : WCGSubDealer<ZALSALIO_014_007_RetSearchGuild>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_014_007_RetSearchGuild _msg)
    {
        if (_msg == null) return;

        // 将搜索到的公会放入列表
        WCGSingleton<WCGGuildMgr>.instance.onRetSearchGuild(_msg.getGuildList());
    }
}
