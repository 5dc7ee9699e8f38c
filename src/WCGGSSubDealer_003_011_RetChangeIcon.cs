/*
 * Applies a confirmed icon change. Any nonzero error code returns silently, with no tip. Success
 * sets the new icon on the player manager and shows a translated success tip.
 */
using ALBasicProtocolPack;
using ZALSALIO.p003_NormalOp;

public class WCGGSSubDealer_003_011_RetChangeIcon : WCGSubDealer<ZALSALIO_003_011_RetChangeIcon>
{
    public WCGGSSubDealer_003_011_RetChangeIcon() { }

    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_003_011_RetChangeIcon _msg)
    {
        if (_msg.getErrorCode() != 0)
        {
            return;
        }
        WCGSingleton<WCGPlayerMgr>.instance.setPlayerIcon(_msg.getNewIcon());
        WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*change_icon_success"));
    }
}
