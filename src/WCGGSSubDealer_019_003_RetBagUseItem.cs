/*
 * Receives ZALSALIO_019_003_RetBagUseItem messages with an empty override body, so the reply
 * changes nothing on the client.
 */
using UnityEngine;
using ALBasicProtocolPack;
using ZALSALIO.p019_BagItemOp;

public class WCGGSSubDealer_019_003_RetBagUseItem : WCGSubDealer < ZALSALIO_019_003_RetBagUseItem >
{
	public WCGGSSubDealer_019_003_RetBagUseItem () { }
	
	protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_019_003_RetBagUseItem  _msg)
	{
		
	}
}
