/*
 * Handles the custom room config reply only for errors. A null message is ignored, success does
 * nothing, and a failure code shows a one-button message box.
 */
using UnityEngine;
using ZALSALIO.p008_CustomGameOpt;
using ALBasicProtocolPack;

public class WCGGSSubDealer_008_019_RetConfigCustomRoom : WCGSubDealer<ZALSALIO_008_019_RetConfigCustomRoom>
{
    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_008_019_RetConfigCustomRoom _msg)
    {
        if (_msg == null)
        {
            return;
        }

        if (_msg.getErrCode() != (int)EWCGErrorType.SUCCESS)
        {
            // The key embeds the raw code, so code 3 gives "#*custom_battle_error_3".
            WCGPMesMgr.instance.showOneBtnMes(
                WCGSingleton<WCGTextTranslate>.instance.getLanguage(string.Format("#*custom_battle_error_{0}",_msg.getErrCode())),
                WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*ok"), null);
            return;
        }
    }
}
