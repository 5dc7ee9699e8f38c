/*
 * Passes the whole ZALSALIO_020_050_OnSubTaskUpdated push to OnSubTaskUpdated on the
 * WCGGrowUpProgressMgr singleton.
 */
using UnityEngine;
using ALBasicProtocolPack;
using ZALSALIO.p020_GrowthOp;

public class WCGGSSubDealer_020_050_OnSubTaskUpdated : WCGSubDealer < ZALSALIO_020_050_OnSubTaskUpdated >
{
	public WCGGSSubDealer_020_050_OnSubTaskUpdated () { }
	
	protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_020_050_OnSubTaskUpdated  _msg)
	{
        WCGSingleton<WCGGrowUpProgressMgr>.instance.OnSubTaskUpdated(_msg);
	}
}
