/*
 * Passes the full list of the player's owned icons from the server to playerInfo.setAllPlayerIcon
 * in a single call.
 */
using ALBasicProtocolPack;
using ZALSALIO.p003_NormalOp;

public class WCGGSSubDealer_003_010_RetQueryOwnedIcons : WCGSubDealer<ZALSALIO_003_010_RetQueryOwnedIcons>
{
    public WCGGSSubDealer_003_010_RetQueryOwnedIcons() { }

    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_003_010_RetQueryOwnedIcons _msg)
    {
        WCGSingleton<WCGPlayerMgr>.instance.playerInfo.setAllPlayerIcon(_msg.getIcons());
    }
}
