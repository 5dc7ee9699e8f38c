/*
 * Sets the local player's state in the player manager by casting the raw state number from the
 * message to EWCGUserState, with no range check.
 */
using ALBasicProtocolPack;
using ZALSALIO.p002_MatchOp;

public class WCGGSSubDealer_002_040_OnPlayerStateChanged : WCGSubDealer<ZALSALIO_002_040_OnPlayerStateChanged>
{
    public WCGGSSubDealer_002_040_OnPlayerStateChanged() { }

    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_002_040_OnPlayerStateChanged _msg)
    {
        WCGSingleton<WCGPlayerMgr>.instance.setPlayerState((EWCGUserState)_msg.getCurState());
    }
}
