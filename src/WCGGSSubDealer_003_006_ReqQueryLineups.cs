/*
 * Passes the queried lineups to the battle team settings, then counts one finished step on the
 * listener's pre-player-info step counter, which the card-list handler also advances.
 */
using UnityEngine;

using ALBasicProtocolPack;
using ZALSALIO.p003_NormalOp;

public class WCGGSSubDealer_003_006_ReqQueryLineups : WCGSubDealer<ZALSALIO_003_006_RetQueryLineups>
{
    public WCGGSSubDealer_003_006_ReqQueryLineups() { }

    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_003_006_RetQueryLineups _msg)
    {
        // A null message returns before counting, so that step is not marked done.
        if (_msg == null)
        {
            Debug.LogError("error! msg == null");
            return;
        }

        WCGSingleton<LANRARIABattleTeamSetting>.instance.onGetRaceTeamList(_msg);

        WCGGSClientListener.instance.reqBeforePlayerInfoStepCounter.addDoneStepCount();
    }
}
