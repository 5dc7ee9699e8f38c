/*
 * Hands a non-null ZALSALIO_018_005_RetSummonInfo reply, whole, to RetSummonInfo on the
 * SummonStoneMgr singleton.
 */
using UnityEngine;
using ALBasicProtocolPack;
using ZALSALIO.p018_SummonOp;

public class WCGGSSubDealer_018_005_RetSummonInfo : WCGSubDealer < ZALSALIO_018_005_RetSummonInfo >
{
	public WCGGSSubDealer_018_005_RetSummonInfo () { }
	
	protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_018_005_RetSummonInfo  _msg)
	{
        if (_msg == null)
            return;
        WCGSingleton<SummonStoneMgr>.instance.RetSummonInfo(_msg);
	}
}
