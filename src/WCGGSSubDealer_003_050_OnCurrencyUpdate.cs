/*
 * Forwards a single currency update from the server to the player resource manager's setValue.
 */
using ALBasicProtocolPack;
using ZALSALIO.p003_NormalOp;

public class WCGGSSubDealer_003_050_OnCurrencyUpdate : WCGSubDealer<ZALSALIO_003_050_OnCurrencyUpdate>
{
    public WCGGSSubDealer_003_050_OnCurrencyUpdate() { }

    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_003_050_OnCurrencyUpdate _msg)
    {
        WCGSingleton<WCGPlayerResourceMgr>.instance.setValue(_msg.getCurrency());
    }
}
