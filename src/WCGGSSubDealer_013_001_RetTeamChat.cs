/*
 * Receives the reply to sending a team chat message. After the null check, nothing else is done
 * with it.
 */
using ALBasicProtocolPack;

public class WCGGSSubDealer_013_001_RetTeamChat : WCGSubDealer<ZALSALIO.p013_ChatOp.ZALSALIO_013_001_RetTeamChat>
{
    public WCGGSSubDealer_013_001_RetTeamChat()
    {
    }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p013_ChatOp.ZALSALIO_013_001_RetTeamChat _msg)
    {
        if (_msg == null)
        {
            return;
        }
    }
}
