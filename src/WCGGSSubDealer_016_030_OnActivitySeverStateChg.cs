/*
 * Reacts to the ZALSALIO_016_030_OnActivitySeverStateChg push. After a null check, it forwards the
 * activity id, step, step done time and server done state, in that order, to
 * WCGActivityMgr.onActivitySeverStateChg.
 */
using UnityEngine;
using ALBasicProtocolPack;
using ZALSALIO.p016_ActivityOp;

public class WCGGSSubDealer_016_030_OnActivitySeverStateChg : WCGSubDealer < ZALSALIO_016_030_OnActivitySeverStateChg >
{
	public WCGGSSubDealer_016_030_OnActivitySeverStateChg () { }
	
	protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_016_030_OnActivitySeverStateChg  _msg)
	{
		if (_msg == null || _msg == null)
            return;
        WCGSingleton<WCGActivityMgr>.instance.onActivitySeverStateChg(_msg.getActivityId(), _msg.getStep(), _msg.getStepDoneTime(), _msg.getServerDoneState());
	}
}
