/*
 * Passes the new activity info from a ZALSALIO_016_031_OnActivityDoneInfo push to onUpdateActivity
 * on the WCGActivityMgr singleton, ignoring a null message.
 */
using UnityEngine;
using ALBasicProtocolPack;
using ZALSALIO.p016_ActivityOp;

public class WCGGSSubDealer_016_031_OnActivityDoneInfo : WCGSubDealer < ZALSALIO_016_031_OnActivityDoneInfo >
{
	public WCGGSSubDealer_016_031_OnActivityDoneInfo () { }
	
	protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_016_031_OnActivityDoneInfo  _msg)
	{
		if (_msg == null)
            return;
        WCGSingleton<WCGActivityMgr>.instance.onUpdateActivity(_msg.getNewActivityInfo());
	}
}
