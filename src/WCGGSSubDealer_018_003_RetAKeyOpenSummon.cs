/*
 * Hands a non-null ZALSALIO_018_003_RetAkeyOpenSummon reply, whole, to RetAkeyOpenSummon on the
 * SummonStoneMgr singleton.
 */
using UnityEngine;
using ALBasicProtocolPack;
using ZALSALIO.p018_SummonOp;

public class WCGGSSubDealer_018_003_RetAKeyOpenSummon : WCGSubDealer < ZALSALIO_018_003_RetAkeyOpenSummon >
{
	public WCGGSSubDealer_018_003_RetAKeyOpenSummon () { }
	
	protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_018_003_RetAkeyOpenSummon  _msg)
	{
        if (_msg == null)
            return;
        WCGSingleton<SummonStoneMgr>.instance.RetAkeyOpenSummon(_msg);
	}
}
