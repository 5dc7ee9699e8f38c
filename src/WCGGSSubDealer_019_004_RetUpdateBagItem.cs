/*
 * Passes the single item info from a ZALSALIO_019_004_RetUpdateBagItem reply to updateItem on the
 * WCGBagMgr singleton.
 */
using UnityEngine;
using ALBasicProtocolPack;
using ZALSALIO.p019_BagItemOp;

public class WCGGSSubDealer_019_004_RetUpdateBagItem : WCGSubDealer < ZALSALIO_019_004_RetUpdateBagItem >
{
	public WCGGSSubDealer_019_004_RetUpdateBagItem () { }
	
	protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_019_004_RetUpdateBagItem  _msg)
	{
        WCGSingleton<WCGBagMgr>.instance.updateItem(_msg.getBagItemInfo());
	}
}
