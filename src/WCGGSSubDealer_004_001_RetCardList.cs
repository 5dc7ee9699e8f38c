/*
 * Loads the player's card list into the card info manager, then counts one finished step on the
 * listener's pre-player-info step counter.
 */
using ALBasicProtocolPack;
using ZALSALIO.p004_AtlasOp;

public class WCGGSSubDealer_004_001_RetCardList : WCGSubDealer<ZALSALIO_004_001_RetCardList>
{
    public WCGGSSubDealer_004_001_RetCardList() { }

    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_004_001_RetCardList _msg)
    {
        WCGSingleton<WCGCardInfoMgr>.instance.onGetPlayerCardInfoList(_msg.getCards());
        WCGGSClientListener.instance.reqBeforePlayerInfoStepCounter.addDoneStepCount();
    }
}
