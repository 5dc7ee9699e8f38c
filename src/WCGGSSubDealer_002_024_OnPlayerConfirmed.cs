/*
 * Tells the match manager singleton which player confirmed the match, passing the UID read from
 * the server message.
 */
using ALBasicProtocolPack;
using ZALSALIO.p002_MatchOp;

public class WCGGSSubDealer_002_024_OnPlayerConfirmed : WCGSubDealer<ZALSALIO_002_024_OnPlayerConfirmed>
{
    public WCGGSSubDealer_002_024_OnPlayerConfirmed() { }

    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_002_024_OnPlayerConfirmed _msg)
    {
        WCGSingleton<WCGMatchMgr>.instance.OnPlayerConfirmed(_msg.getUid());
    }
}
