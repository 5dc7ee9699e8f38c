/*
 * Passes the guild info from the player-application notice to the guild manager's onAddApplyGuild.
 * A null notice is skipped.
 */
using ZALSALIO.p014_GuildOp;

/// <summary>
/// 协议处理类
/// </summary>
public class WCGGSSubDealer_014_108_OnAddPlayerApply : WCGSubDealer<ZALSALIO_014_108_OnAddPlayerApply>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_014_108_OnAddPlayerApply _msg)
    {
        if (_msg == null) return;

        WCGSingleton<WCGGuildMgr>.instance.onAddApplyGuild(_msg.getGuildInfo());
    }
}
