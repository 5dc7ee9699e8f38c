/*
 * Handles the single card info reply; it returns on a nonzero error code and otherwise also does
 * nothing further.
 */
using ALBasicProtocolPack;
using ZALSALIO.p004_AtlasOp;

public class WCGGSSubDealer_004_005_ReqGetOneCardInfo : WCGSubDealer<ZALSALIO_004_005_RetGetOneCardInfo>
{
    public WCGGSSubDealer_004_005_ReqGetOneCardInfo() { }

    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_004_005_RetGetOneCardInfo _msg)
    {
        if (_msg.getErrCode() != 0)
        {
            return;
        }
    }
}
