/*
 * Receives ZALSALIO_019_002_RetBagSellItem messages with an empty override body, so the reply
 * changes nothing on the client.
 */
using UnityEngine;
using ALBasicProtocolPack;
using ZALSALIO.p019_BagItemOp;

public class WCGGSSubDealer_019_002_RetBagSellItem : WCGSubDealer < ZALSALIO_019_002_RetBagSellItem >
{
	public WCGGSSubDealer_019_002_RetBagSellItem () { }
	
	protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_019_002_RetBagSellItem  _msg)
	{

	}
}
