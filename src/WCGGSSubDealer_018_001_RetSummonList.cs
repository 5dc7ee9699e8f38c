/*
 * Reacts to ZALSALIO_018_001_RetSummonList replies. A non-null message goes to
 * SummonStoneMgr.RetSummonList.
 */
using UnityEngine;
using ALBasicProtocolPack;
using ZALSALIO.p018_SummonOp;

public class WCGGSSubDealer_018_001_RetSummonList : WCGSubDealer<ZALSALIO_018_001_RetSummonList>
{
    public WCGGSSubDealer_018_001_RetSummonList() { }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_018_001_RetSummonList _msg)
    {
        if (_msg != null)
        {
            WCGSingleton<SummonStoneMgr>.instance.RetSummonList(_msg);
        }
        // Sits outside the null check, so this reply advances the pre-player-info step counter
        // even when the message is null.
        WCGGSClientListener.instance.reqBeforePlayerInfoStepCounter.addDoneStepCount();
    }
}
