/*
 * Handles the server's reply to a lineup change made during match confirmation. A nonzero error
 * code shows a translated failure tip. On success, the lineup info overlay is closed if it is
 * open, and the match-confirmed scene is shown.
 */
using ALBasicProtocolPack;
using ZALSALIO.p002_MatchOp;

public class WCGGSSubDealer_002_021_RetChangeLineupOnConfirming : WCGSubDealer<ZALSALIO_002_021_RetChangeLineupOnConfirming>
{
    public WCGGSSubDealer_002_021_RetChangeLineupOnConfirming() { }

    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_002_021_RetChangeLineupOnConfirming _msg)
    {
        if (_msg.getErrorCode() != 0)
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*setteamlineupfaile"));
        }
        else
        {
            // Each scene is checked first, so a scene that isn't entered is never quit and the
            // confirmed scene is never entered twice.
            if (_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneLineupInfo>.instance.isEntered)
            {
                _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneLineupInfo>.instance.quitScene();
            }
            if (!_ATWCGBasicUIScene<WCGGUISceneMatchConfirmed>.instance.isEntered)
            {
                _ATWCGBasicUIScene<WCGGUISceneMatchConfirmed>.instance.enterScene();
            }
        }
    }
}
