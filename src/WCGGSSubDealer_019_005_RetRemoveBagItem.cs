/*
 * Removes a bag entry by passing the item id from a ZALSALIO_019_005_RetRemoveBagItem reply to
 * WCGBagMgr.removeItem.
 */
using UnityEngine;
using ALBasicProtocolPack;
using ZALSALIO.p019_BagItemOp;

public class WCGGSSubDealer_019_005_RetRemoveBagItem : WCGSubDealer < ZALSALIO_019_005_RetRemoveBagItem >
{
	public WCGGSSubDealer_019_005_RetRemoveBagItem () { }
	
	protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_019_005_RetRemoveBagItem  _msg)
	{
        WCGSingleton<WCGBagMgr>.instance.removeItem(_msg.getItemId());
	}
}
