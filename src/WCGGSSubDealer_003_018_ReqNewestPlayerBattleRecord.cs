/*
 * On the newest battle record reply, takes the record id and calls
 * WCGBattleRecordMgr.reqBattleRecordDetail with it.
 */
using UnityEngine;
using ZALSALIO.p003_NormalOp;
using ALBasicProtocolPack;

/// <summary>
/// 请求查询最近玩家对局记录
/// </summary>
public class WCGGSSubDealer_003_018_ReqNewestPlayerBattleRecord : WCGSubDealer<ZALSALIO_003_018_RetNewestPlayerBattleRecord>
{
    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_003_018_RetNewestPlayerBattleRecord _msg)
    {
        WCGSingleton<WCGBattleRecordMgr>.instance.reqBattleRecordDetail(_msg.getRecordId());
    }
}
