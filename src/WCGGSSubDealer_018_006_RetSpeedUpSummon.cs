/*
 * Hands a non-null ZALSALIO_018_006_RetSpeedUpSummon reply, whole, to RetSpeedSummon on the
 * SummonStoneMgr singleton.
 */
using UnityEngine;
using ALBasicProtocolPack;
using ZALSALIO.p018_SummonOp;

public class WCGGSSubDealer_018_006_RetSpeedUpSummon : WCGSubDealer < ZALSALIO_018_006_RetSpeedUpSummon >
{
	public WCGGSSubDealer_018_006_RetSpeedUpSummon () { }
	
	protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_018_006_RetSpeedUpSummon  _msg)
	{
        if (_msg == null)
            return;
        WCGSingleton<SummonStoneMgr>.instance.RetSpeedSummon(_msg);
	}
}
