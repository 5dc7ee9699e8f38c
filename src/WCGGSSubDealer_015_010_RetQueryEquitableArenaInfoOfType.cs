/*
 * Forwards the arena data from ZALSALIO_015_010_RetQueryEquitableArenaInfoOfType replies to
 * refreshEAInfoWithType on the WCGEquitableArenaMgr singleton. Only null is filtered out; no error
 * code is read.
 */
using UnityEngine;
using ALBasicProtocolPack;
using ZALSALIO.p015_EquitableArenaOp;

public class WCGGSSubDealer_015_010_RetQueryEquitableArenaInfoOfType : WCGSubDealer < ZALSALIO_015_010_RetQueryEquitableArenaInfoOfType >
{
	public WCGGSSubDealer_015_010_RetQueryEquitableArenaInfoOfType () { }
	
	protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_015_010_RetQueryEquitableArenaInfoOfType  _msg)
	{
		if (_msg == null)
            return;
        WCGSingleton<WCGEquitableArenaMgr>.instance.refreshEAInfoWithType(_msg.getEquitableArena());
	}
}
