/*
 * Receives ZALSALIO_015_002_RetPickUpEquitableArenaPhasePrize messages through WCGSubDealer's type
 * argument; the override returns on a null message and otherwise takes no action.
 */
using UnityEngine;
using ALBasicProtocolPack;
using ZALSALIO.p015_EquitableArenaOp;

public class WCGGSSubDealer_015_002_RetPickUpEquitableArenaPhasePrize : WCGSubDealer < ZALSALIO_015_002_RetPickUpEquitableArenaPhasePrize >
{
	public WCGGSSubDealer_015_002_RetPickUpEquitableArenaPhasePrize () { }
	
	protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_015_002_RetPickUpEquitableArenaPhasePrize  _msg)
	{
        if (_msg == null)
            return;
    }
}
