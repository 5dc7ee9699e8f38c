/*
 * Receives ZALSALIO_015_006_RetSetEquitableArenaTeamLineup messages; the body only returns early
 * on null, so neither success nor error codes change client state here.
 */
using UnityEngine;
using ALBasicProtocolPack;
using ZALSALIO.p015_EquitableArenaOp;

public class WCGGSSubDealer_015_006_RetSetEquitableArenaTeamLineup : WCGSubDealer < ZALSALIO_015_006_RetSetEquitableArenaTeamLineup >
{
	public WCGGSSubDealer_015_006_RetSetEquitableArenaTeamLineup () { }
	
	protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_015_006_RetSetEquitableArenaTeamLineup  _msg)
	{
		if (_msg == null)
            return;
	}
}
