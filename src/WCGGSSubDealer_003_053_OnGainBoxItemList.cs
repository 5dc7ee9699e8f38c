/*
 * Shows the box-opening scene through SummonOpenMgr.CheckShowScene when the server reports gained
 * items.
 */
using UnityEngine;
using ZALSALIO.p003_NormalOp;
using ALBasicProtocolPack;

/// <summary>
///服务器通知开启宝箱
/// </summary>
public class WCGGSSubDealer_003_053_OnGainBoxItemList : WCGSubDealer<ZALSALIO_003_053_OnGainBoxItemList>
{
    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_003_053_OnGainBoxItemList _msg)
    {
        if (_msg == null)
        {
            return;
        }
        // An empty item list returns before the summon manager is called, so no scene opens for
        // zero items.
        if (_msg.getItemList().Count <= 0)
        {
            return;
        }

        WCGSingleton<SummonOpenMgr>.instance.CheckShowScene(_msg);//---新召唤之门

    }
}
