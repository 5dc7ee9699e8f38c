/*
 * Hands a non-null ZALSALIO_018_007_RetChgUnlockSummon reply, whole, to RetChgUnlockSummon on the
 * SummonStoneMgr singleton.
 */
using UnityEngine;
using ALBasicProtocolPack;
using ZALSALIO.p018_SummonOp;

public class WCGGSSubDealer_018_007_RetChgUnlock : WCGSubDealer < ZALSALIO_018_007_RetChgUnlockSummon >
{
	public WCGGSSubDealer_018_007_RetChgUnlock () { }
	
	protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_018_007_RetChgUnlockSummon  _msg)
	{
        if (_msg == null)
            return;
        WCGSingleton<SummonStoneMgr>.instance.RetChgUnlockSummon(_msg);
	}
}
