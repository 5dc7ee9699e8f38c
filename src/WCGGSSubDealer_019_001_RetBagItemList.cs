/*
 * Initializes the bag in WCGBagMgr from the item list of a ZALSALIO_019_001_RetBagItemList reply,
 * through initItems.
 */
using UnityEngine;
using ALBasicProtocolPack;
using ZALSALIO.p019_BagItemOp;

public class WCGGSSubDealer_019_001_RetBagItemList : WCGSubDealer < ZALSALIO_019_001_RetBagItemList >
{
	public WCGGSSubDealer_019_001_RetBagItemList () { }
	
	protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_019_001_RetBagItemList  _msg)
	{
        WCGSingleton<WCGBagMgr>.instance.initItems(_msg.getBagItemInfoList());
	}
}
