/*
 * Hands a daily ladder grade reward fetch reply to
 * WCGClientTimeRefrshEventMgr.RetFetchDailyGradeReward and skips null messages. Unlike the status
 * update, it counts no step.
 */
using UnityEngine;
using ZALSALIO.p003_NormalOp;
using ALBasicProtocolPack;

/// <summary>
/// 【领取 天梯赛 每日战力评级奖励】
/// </summary>
public class WCGGSSubDealer_003_024_RetFetchDailyLadderGradeReward : WCGSubDealer<ZALSALIO_003_024_RetFetchDailyLadderGradeReward>
{
    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_003_024_RetFetchDailyLadderGradeReward _msg)
    {
        if (_msg != null)
        {
            WCGSingleton<WCGClientTimeRefrshEventMgr>.instance.RetFetchDailyGradeReward(_msg);
        }
    }
}
