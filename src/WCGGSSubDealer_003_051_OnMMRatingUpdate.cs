/*
 * Logs the match's final rating at error level and updates no state.
 */
using UnityEngine;

using ALBasicProtocolPack;
using ZALSALIO.p003_NormalOp;

public class WCGGSSubDealer_003_051_OnMMRatingUpdate : WCGSubDealer<ZALSALIO_003_051_OnMMRatingUpdate>
{
    public WCGGSSubDealer_003_051_OnMMRatingUpdate() { }

    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_003_051_OnMMRatingUpdate _msg)
    {
        Debug.LogError("本场比赛最后积分值:" + _msg.getMmRating());
    }
}
