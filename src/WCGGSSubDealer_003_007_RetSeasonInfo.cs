/*
 * Gives received season information to the season manager; a null message is logged as an error
 * and dropped, so the manager is not called.
 */
using UnityEngine;

using ALBasicProtocolPack;
using ZALSALIO.p003_NormalOp;

public class WCGGSSubDealer_003_007_RetSeasonInfo : WCGSubDealer<ZALSALIO_003_007_RetSeasonInfo>
{
    public WCGGSSubDealer_003_007_RetSeasonInfo() { }

    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_003_007_RetSeasonInfo _msg)
    {
        if (_msg == null)
        {
            Debug.LogError("error! msg == null");
            return;
        }

        WCGSingleton<WCGSeasonMgr>.instance.onGetSeasionInfo(_msg);
    }
}
