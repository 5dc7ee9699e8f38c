/*
 * Passes the activity info list from a ZALSALIO_016_001_RetActivityData reply to onRetActivityData
 * on the WCGActivityMgr singleton, unless the message is null.
 */
using UnityEngine;
using ALBasicProtocolPack;
using ZALSALIO.p016_ActivityOp;

public class WCGGSSubDealer_016_001_RetActivityData : WCGSubDealer<ZALSALIO_016_001_RetActivityData>
{
    public WCGGSSubDealer_016_001_RetActivityData() { }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_016_001_RetActivityData _msg)
    {
        if (_msg == null)
            return;
        WCGSingleton<WCGActivityMgr>.instance.onRetActivityData(_msg.getActivityInfoList());
    }
}
