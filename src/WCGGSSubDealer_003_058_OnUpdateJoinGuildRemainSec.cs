/*
 * Updates the local player's guild join cooldown from the server's remaining seconds through
 * setJoinGuildCDDoneTime; null messages are ignored.
 */
using UnityEngine;
using ZALSALIO.p003_NormalOp;
using ALBasicProtocolPack;

/// <summary>
/// 玩家加入公会冷却时间改变
/// </summary>
public class WCGGSSubDealer_003_058_OnUpdateJoinGuildRemainSec : WCGSubDealer<ZALSALIO_003_058_OnUpdateJoinGuildRemainSec>
{
    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_003_058_OnUpdateJoinGuildRemainSec _msg)
    {
        if (_msg == null)
        {
            return;
        }
        WCGSingleton<WCGPlayerMgr>.instance.playerInfo.setJoinGuildCDDoneTime(_msg.getNextJoinGuildRemainSec());
    }
}
