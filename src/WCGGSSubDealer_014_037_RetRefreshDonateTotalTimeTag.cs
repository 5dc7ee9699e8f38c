/*
 * Accepts the donate-time-tag refresh notice and reads nothing from it, so null and non-null
 * messages both end without effect.
 */
using ZALSALIO.p014_GuildOp;

/// <summary>
/// 协议处理类
/// </summary>
public class WCGGSSubDealer_014_037_RetRefreshDonateTotalTimeTag : WCGSubDealer<ZALSALIO_014_037_RetRefreshDonateTotalTimeTag>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_014_037_RetRefreshDonateTotalTimeTag _msg)
    {
        if (_msg == null) return;
    }
}
