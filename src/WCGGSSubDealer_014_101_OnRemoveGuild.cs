/*
 * Any non-null guild-removed notice triggers the guild manager's onQuitGuild, and nothing in the
 * message itself is read.
 */
using ZALSALIO.p014_GuildOp;

/// <summary>
/// 协议处理类
/// </summary>
public class WCGGSSubDealer_014_101_OnRemoveGuild : WCGSubDealer<ZALSALIO_014_101_OnRemoveGuild>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_014_101_OnRemoveGuild _msg)
    {
        if (_msg == null) return;

        WCGSingleton<WCGGuildMgr>.instance.onQuitGuild();
    }
}
