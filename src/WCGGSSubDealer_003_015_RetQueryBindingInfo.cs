/*
 * Records the email binding state from the query reply. A null or empty address sets
 * BindEmailAdress to true. Any other address hides the main window's binding view and sets the
 * flag to false.
 */
using ALBasicProtocolPack;
using ZALSALIO.p003_NormalOp;

public class WCGGSSubDealer_003_015_RetQueryBindingInfo : WCGSubDealer<ZALSALIO_003_015_RetQueryBindingInfo>
{
    public WCGGSSubDealer_003_015_RetQueryBindingInfo() { }

    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_003_015_RetQueryBindingInfo _msg)
    {
        if (_msg.getEmailaddr() == null || _msg.getEmailaddr() == string.Empty)
        {
            WCGSingleton<WCGPlayerMgr>.instance.playerInfo.BindEmailAdress = true;
        }
        else
        {
            WCGGGUIWndMain.instance.chgEmailBindingView(false);
            WCGSingleton<WCGPlayerMgr>.instance.playerInfo.BindEmailAdress = false;
        }

    }
}
