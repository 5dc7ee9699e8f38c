/*
 * Passes the whole ZALSALIO_020_051_OnGrouthNextStep push to OnGoToNextLevel on the
 * WCGGrowUpProgressMgr singleton.
 */
using UnityEngine;
using ALBasicProtocolPack;
using ZALSALIO.p020_GrowthOp;

public class WCGGSSubDealer_020_051_OnEnterNextLevel : WCGSubDealer < ZALSALIO_020_051_OnGrouthNextStep >
{
	public WCGGSSubDealer_020_051_OnEnterNextLevel () { }
	
	protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_020_051_OnGrouthNextStep  _msg)
	{
        WCGSingleton<WCGGrowUpProgressMgr>.instance.OnGoToNextLevel(_msg);
	}
}
