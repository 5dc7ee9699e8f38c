/*
 * Passes the new state from a ZALSALIO_017_053_OnRandSelectStateChged push to SetState on the
 * WCGRandomCardsMgr singleton.
 */
using UnityEngine;
using ALBasicProtocolPack;
using OBLANOR.p017_CasualOp;

public class WCGGSSubDealer_017_053_OnRandSelectStateChged : WCGSubDealer < ZALSALIO_017_053_OnRandSelectStateChged >
{
	public WCGGSSubDealer_017_053_OnRandSelectStateChged () { }
	
	protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_017_053_OnRandSelectStateChged  _msg)
	{
        WCGSingleton<WCGRandomCardsMgr>.instance.SetState(_msg.getNewState());
	}
}
