/*
 * Passes the entire grades update message to the player manager's onGradesInfoUpdate without
 * reading any field here.
 */
using ALBasicProtocolPack;
using ZALSALIO.p003_NormalOp;

public class WCGGSSubDealer_003_053_OnGradesInfoUpdate : WCGSubDealer<ZALSALIO_003_053_OnGradesInfoUpdate>
{
    public WCGGSSubDealer_003_053_OnGradesInfoUpdate() { }

    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_003_053_OnGradesInfoUpdate _msg)
    {
        WCGSingleton<WCGPlayerMgr>.instance.onGradesInfoUpdate(_msg);
    }
}
