/*
 * Hands a non-null ZALSALIO_018_002_RetUnlockSummon reply, whole, to RetUnlockSummon on the
 * SummonStoneMgr singleton.
 */
using UnityEngine;
using ALBasicProtocolPack;
using ZALSALIO.p018_SummonOp;

public class WCGGSSubDealer_018_002_RetUnlockSummon : WCGSubDealer < ZALSALIO_018_002_RetUnlockSummon >
{
	public WCGGSSubDealer_018_002_RetUnlockSummon () { }
	
	protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_018_002_RetUnlockSummon  _msg)
	{
        if (_msg == null)
            return;
        WCGSingleton<SummonStoneMgr>.instance.RetUnlockSummon(_msg);
	}
}
