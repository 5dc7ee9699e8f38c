/*
 * Hands the battle stat list from the ranking reply to
 * WCGPlayerRecordMgr.onReceivePlayerRankRecordData; a null reply is dropped without notice.
 */
using UnityEngine;
using ZALSALIO.p003_NormalOp;
using ALBasicProtocolPack;

/// <summary>
/// 请求拉取玩家战绩排行榜
/// </summary>
public class WCGGSSubDealer_003_027_ReqBattleStatList : WCGSubDealer<ZALSALIO_003_027_RetBattleStatList>
{
    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_003_027_RetBattleStatList _msg)
    {
        if (_msg == null)
        {
            return;
        }
        WCGSingleton<WCGPlayerRecordMgr>.instance.onReceivePlayerRankRecordData(_msg.getStatList());
    }
}
