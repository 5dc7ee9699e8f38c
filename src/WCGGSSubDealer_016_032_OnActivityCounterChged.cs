/*
 * Forwards the activity id and its new counter value from a
 * ZALSALIO_016_032_OnActivityCounterChged push to WCGActivityMgr.onActivityCounterChg, after
 * filtering out a null message.
 */
using UnityEngine;
using ALBasicProtocolPack;
using ZALSALIO.p016_ActivityOp;

public class WCGGSSubDealer_016_032_OnActivityCounterChged : WCGSubDealer < ZALSALIO_016_032_OnActivityCounterChged >
{
	public WCGGSSubDealer_016_032_OnActivityCounterChged () { }
	
	protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_016_032_OnActivityCounterChged  _msg)
	{
		if (_msg == null)
            return;
        WCGSingleton<WCGActivityMgr>.instance.onActivityCounterChg(_msg.getActivityId(), _msg.getNewCounter());
	}
}
