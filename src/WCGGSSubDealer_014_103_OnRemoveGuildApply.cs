/*
 * Tells the guild manager, through onRemoveApply, to remove the application identified by the
 * notice's SId. A null notice is skipped.
 */
using ZALSALIO.p014_GuildOp;

/// <summary>
/// 协议处理类
/// </summary>
public class WCGGSSubDealer_014_103_OnRemoveGuildApply : WCGSubDealer<ZALSALIO_014_103_OnRemoveGuildApply>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_014_103_OnRemoveGuildApply _msg)
    {
        if (_msg == null) return;

        WCGSingleton<WCGGuildMgr>.instance.onRemoveApply(_msg.getSId());
    }
}
