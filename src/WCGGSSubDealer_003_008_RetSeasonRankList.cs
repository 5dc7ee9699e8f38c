/*
 * Gives the season rank list to the season manager; a null message is logged as an error and
 * returns without calling the manager at all.
 */
using UnityEngine;

using ALBasicProtocolPack;
using ZALSALIO.p003_NormalOp;

public class WCGGSSubDealer_003_008_RetSeasonRankList : WCGSubDealer<ZALSALIO_003_008_RetSeasonRankList>
{
    public WCGGSSubDealer_003_008_RetSeasonRankList() { }

    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_003_008_RetSeasonRankList _msg)
    {
        if (_msg == null)
        {
            Debug.LogError("error! msg == null");
            return;
        }

        WCGSingleton<WCGSeasonMgr>.instance.onGetSeasonRankList(_msg);
    }
}
