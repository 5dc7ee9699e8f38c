/*
 * Passes the season rank list from the reply to WCGPlayerRecordMgr.onReceivePlayerSeasonRankData;
 * null replies are silently ignored.
 */
using UnityEngine;
using ZALSALIO.p003_NormalOp;
using ALBasicProtocolPack;

/// <summary>
/// 请求返回赛季积分排行榜(B服)
/// </summary>
public class WCGGSSubDealer_003_028_RetSeasonRankList : WCGSubDealer<ZALSALIO_003_028_RetSeasonRankList>
{
    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_003_028_RetSeasonRankList _msg)
    {
        if (_msg == null)
        {
            return;
        }
        WCGSingleton<WCGPlayerRecordMgr>.instance.onReceivePlayerSeasonRankData(_msg.getRankList());
    }
}
