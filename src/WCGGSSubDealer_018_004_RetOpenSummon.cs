/*
 * Hands a non-null ZALSALIO_018_004_RetOpenSummon reply, whole, to RetOpenSummon on the
 * SummonStoneMgr singleton.
 */
using UnityEngine;
using ALBasicProtocolPack;
using ZALSALIO.p018_SummonOp;

public class WCGGSSubDealer_018_004_RetOpenSummon : WCGSubDealer < ZALSALIO_018_004_RetOpenSummon >
{
	public WCGGSSubDealer_018_004_RetOpenSummon () { }
	
	protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_018_004_RetOpenSummon  _msg)
	{
        if (_msg == null)
            return;
        WCGSingleton<SummonStoneMgr>.instance.RetOpenSummon(_msg);
	}
}
