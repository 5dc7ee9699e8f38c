/*
 * Passes the season settlement reward pick-up reply whole to
 * WCGSeasonMgr.onRetPickUpSeasonSettlementReward.
 */
using UnityEngine;
using ZALSALIO.p003_NormalOp;
using ALBasicProtocolPack;

/// <summary>
/// 领取赛季结算奖励
/// </summary>
public class WCGGSSubDealer_003_009_RetPickUpSeasonBalanceReward : WCGSubDealer<ZALSALIO_003_009_RetPickUpSeasonBalanceReward>
{
    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_003_009_RetPickUpSeasonBalanceReward _msg)
    {
        // A null message is logged as an error and dropped, so the season manager never receives
        // null.
        if (_msg == null)
        {
            Debug.LogError("error! msg == null");
            return;
        }
        WCGSingleton<WCGSeasonMgr>.instance.onRetPickUpSeasonSettlementReward(_msg);
    }
}
