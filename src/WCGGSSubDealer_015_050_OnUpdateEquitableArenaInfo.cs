/*
 * Forwards the info in ZALSALIO_015_050_OnUpdateEquitableArenaInfo pushes to
 * WCGEquitableArenaMgr.refreshEAInfoWithType after skipping a null message. This is the same
 * refresh call the 015_010 query reply uses.
 */
using UnityEngine;
using ALBasicProtocolPack;
using ZALSALIO.p015_EquitableArenaOp;

public class WCGGSSubDealer_015_050_OnUpdateEquitableArenaInfo : WCGSubDealer < ZALSALIO_015_050_OnUpdateEquitableArenaInfo >
{
	public WCGGSSubDealer_015_050_OnUpdateEquitableArenaInfo () { }
	
	protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_015_050_OnUpdateEquitableArenaInfo  _msg)
	{
		if (_msg == null)
            return;
        WCGSingleton<WCGEquitableArenaMgr>.instance.refreshEAInfoWithType(_msg.getEquitableArenaInfo());
	}
}
