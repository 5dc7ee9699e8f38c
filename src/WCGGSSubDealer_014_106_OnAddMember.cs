/*
 * Hands the newly joined member from the notice to the guild manager's onAddNewMember. A null
 * notice is ignored.
 */
using ZALSALIO.p014_GuildOp;

/// <summary>
/// 协议处理类
/// </summary>
public class WCGGSSubDealer_014_106_OnAddMember : WCGSubDealer<ZALSALIO_014_106_OnAddMember>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_014_106_OnAddMember _msg)
    {
        if (_msg == null) return;

        WCGSingleton<WCGGuildMgr>.instance.onAddNewMember(_msg.getNewMember());
    }
}
