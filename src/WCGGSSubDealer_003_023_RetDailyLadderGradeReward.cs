/*
 * Forwards the daily ladder grade reward status to the time-refresh event manager, then counts one
 * finished step on the pre-player-info step counter.
 */
using UnityEngine;
using ZALSALIO.p003_NormalOp;
using ALBasicProtocolPack;

/// <summary>
/// 返回 【天梯赛每日战力评级奖励状态更新】
/// </summary>
public class WCGGSSubDealer_003_023_RetDailyLadderGradeReward : WCGSubDealer<ZALSALIO_003_023_RetDailyLadderGradeReward>
{
    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_003_023_RetDailyLadderGradeReward _msg)
    {
        WCGSingleton<WCGClientTimeRefrshEventMgr>.instance.RetRefreshDailyGradeRewardInfo(_msg);
        //更新断线重连剩余消息数
        WCGGSClientListener.instance.reqBeforePlayerInfoStepCounter.addDoneStepCount();
    }
}
