/*
 * Handles the qualifying open-state reply by passing the message's getQuilInfo value unchanged to
 * the match base info manager's retMatchOpenState.
 */
using ALBasicProtocolPack;
using ZALSALIO.p001_NormalOp;

/// <summary>
/// 请求 玩法时段信息 
/// </summary>
public class WCGGSSubDealer_001_011_RetQualifyingOpenState : WCGSubDealer<ZALSALIO_001_011_RetQualifyingOpenState>
{
    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_001_011_RetQualifyingOpenState _msg)
    {
        WCGSingleton<WCGAllTpyeMatchBaseInfoMgr>.instance.retMatchOpenState(_msg.getQuilInfo());
    }
}
