/*
 * Adds the actor info from a ZALSALIO_017_051_OnRandCardAdded push to the player's cards through
 * AddMyCard on WCGRandomCardsMgr.
 */
using UnityEngine;
using ALBasicProtocolPack;
using OBLANOR.p017_CasualOp;

public class WCGGSSubDealer_017_051_OnRandCardAdded : WCGSubDealer < ZALSALIO_017_051_OnRandCardAdded >
{
	public WCGGSSubDealer_017_051_OnRandCardAdded () { }
	
	protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_017_051_OnRandCardAdded  _msg)
	{
        WCGSingleton<WCGRandomCardsMgr>.instance.AddMyCard(_msg.getActorInfo());
	}
}
