/*
 * Forwards the daily first-win status to the time-refresh event manager, then counts one finished
 * step on the same counter as the grade reward status handler.
 */
using UnityEngine;
using ZALSALIO.p003_NormalOp;
using ALBasicProtocolPack;

/// <summary>
/// 【天梯赛每日初胜状态更新】
/// </summary>
public class WCGGSSubDealer_003_025_RetDailyMatchFirstWinLvlReward : WCGSubDealer<ZALSALIO_003_025_RetDailyMatchFirstWinLvlReward>
{
    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_003_025_RetDailyMatchFirstWinLvlReward _msg)
    {
        WCGSingleton<WCGClientTimeRefrshEventMgr>.instance.RetRefreshDailyFirstWinInfo(_msg);
        //更新断线重连剩余消息数
        WCGGSClientListener.instance.reqBeforePlayerInfoStepCounter.addDoneStepCount();
    }
}
