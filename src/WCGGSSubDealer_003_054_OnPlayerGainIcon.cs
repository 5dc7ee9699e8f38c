/*
 * Adds a newly gained icon, by the id read from the message, to the player info through
 * gainUserIcon.
 */
using ALBasicProtocolPack;
using ZALSALIO.p003_NormalOp;

public class WCGGSSubDealer_003_054_OnPlayerGainIcon : WCGSubDealer<ZALSALIO_003_054_OnPlayerGainIcon>
{
    public WCGGSSubDealer_003_054_OnPlayerGainIcon() { }

    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_003_054_OnPlayerGainIcon _msg)
    {
        WCGSingleton<WCGPlayerMgr>.instance.playerInfo.gainUserIcon(_msg.getIconId());
    }
}
