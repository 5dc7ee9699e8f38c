using ALBasicProtocolPack;
using ZALSALIO.p003_NormalOp;

public class WCGGSSubDealer_003_014_RetBindingMail : WCGSubDealer<ZALSALIO_003_014_RetBindingMail>
{
    public WCGGSSubDealer_003_014_RetBindingMail() { }

    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_003_014_RetBindingMail _msg)
    {
        if (_msg.getErrCode() != 0)
        {
            // The error code is appended to the key, which the tip's label translates; for
            // example, code 2 shows the text of "#*Email_adress_binding2".
            WCGGGUIWndCenterTips.instance.showTextInfo("#*Email_adress_binding" + _msg.getErrCode());
            return;
        }
        // On success the binding view on the main window is hidden, and the binding scene is
        // closed if it is open.
        WCGGGUIWndMain.instance.chgEmailBindingView(false);
        if (_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneEmailBinding>.instance.isEntered)
        {
            _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneEmailBinding>.instance.quitScene();
        }
    }
}
