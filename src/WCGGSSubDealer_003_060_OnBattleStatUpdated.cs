/*
 * Passes the player's updated battle stat entry to WCGPlayerRecordMgr.onPlayerRankRecordUpdate; a
 * null message is dropped.
 */
using UnityEngine;
using ZALSALIO.p003_NormalOp;
using ALBasicProtocolPack;
/// <summary>
/// 玩家战绩排行榜战斗结果统计有变化
/// </summary>
public class WCGGSSubDealer_003_060_OnBattleStatUpdated : WCGSubDealer<ZALSALIO_003_060_OnBattleStatUpdated>
{
    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_003_060_OnBattleStatUpdated _msg)
    {
        if (_msg == null)
        {
            return;
        }
        WCGSingleton<WCGPlayerRecordMgr>.instance.onPlayerRankRecordUpdate(_msg.getStat());
    }
}
