/*
 * Receives ZALSALIO_015_008_RetQueryEquitableArenaConfirmingInfo messages; the body only returns
 * early on null, so neither success nor error codes change client state here.
 */
using UnityEngine;
using ALBasicProtocolPack;
using ZALSALIO.p015_EquitableArenaOp;

public class WCGGSSubDealer_015_008_RetQueryEquitableArenaConfirmingInfo : WCGSubDealer < ZALSALIO_015_008_RetQueryEquitableArenaConfirmingInfo >
{
	public WCGGSSubDealer_015_008_RetQueryEquitableArenaConfirmingInfo () { }
	
	protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_015_008_RetQueryEquitableArenaConfirmingInfo  _msg)
	{
		if (_msg == null)
            return;
	}
}
