/*
 * Receives ZALSALIO_015_007_RetConfirmEquitableArenaReady messages; the body only returns early on
 * null, so neither success nor error codes change client state here.
 */
using UnityEngine;
using ALBasicProtocolPack;
using ZALSALIO.p015_EquitableArenaOp;

public class WCGGSSubDealer_015_007_RetConfirmEquitableArenaReady : WCGSubDealer < ZALSALIO_015_007_RetConfirmEquitableArenaReady >
{
	public WCGGSSubDealer_015_007_RetConfirmEquitableArenaReady () { }
	
	protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_015_007_RetConfirmEquitableArenaReady  _msg)
	{
		if (_msg == null)
            return;
	}
}
