/*
 * Receives the reply to leaving a PVE level and takes no action on it; both the message and the
 * dealer are ignored.
 */
using ALBasicProtocolPack;

public class WCGGSSubDealer_009_004_RetLeavePVELevel : WCGSubDealer<ZALSALIO.p009_LevelOp.ZALSALIO_009_004_RetLeavePVELevel>
{
    public WCGGSSubDealer_009_004_RetLeavePVELevel()
    {
    }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p009_LevelOp.ZALSALIO_009_004_RetLeavePVELevel _msg)
    {
    }
}
