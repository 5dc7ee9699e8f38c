/*
 * Passes the single updated card carried by the message to the card info manager's
 * onPlayerCardInfoUpdate.
 */
using ALBasicProtocolPack;
using ZALSALIO.p004_AtlasOp;

public class WCGGSSubDealer_004_002_OnCardInfoUpdate : WCGSubDealer<ZALSALIO_004_002_OnCardInfoUpdate>
{
    public WCGGSSubDealer_004_002_OnCardInfoUpdate() { }

    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_004_002_OnCardInfoUpdate _msg)
    {
        WCGSingleton<WCGCardInfoMgr>.instance.onPlayerCardInfoUpdate(_msg.getCard());
    }
}
