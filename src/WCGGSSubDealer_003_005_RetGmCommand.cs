/*
 * Hands the GM command's result from the server straight to the cheat manager singleton's
 * onReqGmCommand callback.
 */
using ALBasicProtocolPack;
using ZALSALIO.p003_NormalOp;

public class WCGGSSubDealer_003_005_RetGmCommand : WCGSubDealer<ZALSALIO_003_005_RetGmCommand>
{
    public WCGGSSubDealer_003_005_RetGmCommand() { }

    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_003_005_RetGmCommand _msg)
    {
        WCGSingleton<WCGCheatMgr>.instance.onReqGmCommand(_msg.getResult());
    }
}
