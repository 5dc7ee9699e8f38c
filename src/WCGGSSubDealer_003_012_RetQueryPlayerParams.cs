/*
 * Receives the player parameters query reply; the handler body is empty, so the message changes no
 * client state here.
 */
using ALBasicProtocolPack;
using ZALSALIO.p003_NormalOp;

public class WCGGSSubDealer_003_012_RetQueryPlayerParams : WCGSubDealer<ZALSALIO_003_012_RetQueryPlayerParams>
{
    public WCGGSSubDealer_003_012_RetQueryPlayerParams() { }

    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_003_012_RetQueryPlayerParams _msg)
    {
    }
}
