/*
 * Replaces the pending selection items in WCGRandomCardsMgr with those from a
 * ZALSALIO_017_052_OnPendingItemsChged push, through SetPendingSelectItems.
 */
using UnityEngine;
using ALBasicProtocolPack;
using OBLANOR.p017_CasualOp;

public class WCGGSSubDealer_017_052_OnPendingItemsChged : WCGSubDealer < ZALSALIO_017_052_OnPendingItemsChged >
{
	public WCGGSSubDealer_017_052_OnPendingItemsChged () { }
	
	protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_017_052_OnPendingItemsChged  _msg)
	{
        WCGSingleton<WCGRandomCardsMgr>.instance.SetPendingSelectItems(_msg.getPendingSelectItems());
	}
}
