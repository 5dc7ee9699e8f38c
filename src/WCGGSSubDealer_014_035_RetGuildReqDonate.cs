/*
 * Passes the single donation request carried by the notice to the guild manager's
 * onRetGuildReqDonate. Only a null message is ignored.
 */
using ZALSALIO.p014_GuildOp;

/// <summary>
/// 协议处理类
/// </summary>
public class WCGGSSubDealer_014_035_RetGuildReqDonate : WCGSubDealer<ZALSALIO_014_035_RetGuildReqDonate>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_014_035_RetGuildReqDonate _msg)
    {
        if (_msg == null) return;

        // 将公会捐献请求加入
        WCGSingleton<WCGGuildMgr>.instance.onRetGuildReqDonate(_msg.getGuildReqDonate());
    }
}
