/*
 * Receives the check-ready confirm reply; the handler takes no action on it.
 */
using UnityEngine;
using ZALSALIO.p002_MatchOp;
using ALBasicProtocolPack;

/// <summary>
/// 返回比赛前检查玩家准备状态
/// </summary>
public class WCGGSSubDealer_002_082_ReqCheckReadyConfirm : WCGSubDealer<ZALSALIO_002_082_RetCheckReadyConfirm>
{
    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_002_082_RetCheckReadyConfirm _msg)
    {
        //这期不用到
    }
}
