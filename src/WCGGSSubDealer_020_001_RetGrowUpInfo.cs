/*
 * Reacts to ZALSALIO_020_001_RetGrowthInfo replies. A non-null message goes to
 * WCGGrowUpProgressMgr.RetGrowUpInfo.
 */
using UnityEngine;
using ALBasicProtocolPack;
using ZALSALIO.p020_GrowthOp;

public class WCGGSSubDealer_020_001_RetGrowUpInfo : WCGSubDealer < ZALSALIO_020_001_RetGrowthInfo >
{
    public WCGGSSubDealer_020_001_RetGrowUpInfo() { }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_020_001_RetGrowthInfo _msg)
    {
        if (_msg != null)
        {
            WCGSingleton<WCGGrowUpProgressMgr>.instance.RetGrowUpInfo(_msg);
        }
        // Outside the null check, like the summon list reply, so this step is counted as done
        // either way.
        WCGGSClientListener.instance.reqBeforePlayerInfoStepCounter.addDoneStepCount();
    }
}
