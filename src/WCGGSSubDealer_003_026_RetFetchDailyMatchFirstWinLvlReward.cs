/*
 * Passes a daily first-win reward fetch reply to RetFetchDailyFirstWinReward when it is non-null;
 * like the grade reward fetch, it counts no step.
 */
using UnityEngine;
using ZALSALIO.p003_NormalOp;
using ALBasicProtocolPack;

/// <summary>
/// 【 领取 天梯赛 每日初胜奖励】
/// </summary>
public class WCGGSSubDealer_003_026_RetFetchDailyMatchFirstWinLvlReward : WCGSubDealer<ZALSALIO_003_026_RetFetchDailyMatchFirstWinLvlReward>
{
    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_003_026_RetFetchDailyMatchFirstWinLvlReward _msg)
    {
        if (_msg != null)
        {
            WCGSingleton<WCGClientTimeRefrshEventMgr>.instance.RetFetchDailyFirstWinReward(_msg);
        }
    }
}
