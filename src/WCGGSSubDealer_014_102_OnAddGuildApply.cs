/*
 * Hands the applicant info from an add-application notice to the guild manager's onAddApplyPlayer.
 * A null notice is skipped.
 */
using ZALSALIO.p014_GuildOp;

/// <summary>
/// 协议处理类
/// </summary>
public class WCGGSSubDealer_014_102_OnAddGuildApply : WCGSubDealer<ZALSALIO_014_102_OnAddGuildApply>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_014_102_OnAddGuildApply _msg)
    {
        if (_msg == null) return;

        WCGSingleton<WCGGuildMgr>.instance.onAddApplyPlayer(_msg.getGuildApplyInfo());
    }
}
