/*
 * Updates one player parameter, chosen by the index in the message, with its new value through the
 * player manager's updatePlayerparam.
 */
using ALBasicProtocolPack;
using ZALSALIO.p003_NormalOp;

public class WCGGSSubDealer_003_056_OnPlayerParamUpdated : WCGSubDealer<ZALSALIO_003_056_OnPlayerParamUpdated>
{
    public WCGGSSubDealer_003_056_OnPlayerParamUpdated() { }

    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_003_056_OnPlayerParamUpdated _msg)
    {
        WCGSingleton<WCGPlayerMgr>.instance.updatePlayerparam(_msg.getIndex(), _msg.getParamValue());
    }
}
