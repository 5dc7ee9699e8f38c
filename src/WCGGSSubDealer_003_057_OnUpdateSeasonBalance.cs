/*
 * Passes a season settlement info change whole to WCGSeasonMgr.onUpdateSeasonBalance and skips
 * null messages.
 */
using UnityEngine;
using ZALSALIO.p003_NormalOp;
using ALBasicProtocolPack;

/// <summary>
/// 玩家赛季结算信息 改变
/// </summary>
public class WCGGSSubDealer_003_057_OnUpdateSeasonBalance : WCGSubDealer<ZALSALIO_003_057_OnUpdateSeasonBalance>
{
    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_003_057_OnUpdateSeasonBalance _msg)
    {
        if (_msg == null)
        {
            return;
        }
        WCGSingleton<WCGSeasonMgr>.instance.onUpdateSeasonBalance(_msg);
    }
}
