/*
 * Reports the player's new season rank to WCGPlayerRecordMgr.onPlaySeasonRankUpdate and ignores
 * null messages.
 */
using UnityEngine;
using ZALSALIO.p003_NormalOp;
using ALBasicProtocolPack;

/// <summary>
/// 玩家赛季排名有变化
/// </summary>
public class WCGGSSubDealer_003_059_OnSeasonRankUpdated : WCGSubDealer<ZALSALIO_003_059_OnSeasonRankUpdated>
{
    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_003_059_OnSeasonRankUpdated _msg)
    {
        if (_msg == null)
        {
            return;
        }
        WCGSingleton<WCGPlayerRecordMgr>.instance.onPlaySeasonRankUpdate(_msg.getRank());
    }
}
