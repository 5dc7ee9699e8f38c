/*
 * Handles the reply to a quick-join custom room request. It tells listeners that the reply
 * arrived, and on a nonzero error code it also shows a one-button dialog with localized error
 * text.
 */
using ALBasicProtocolPack;
using UnityEngine;

public class WCGGSSubDealer_008_021_ReqQuickJoinCustomRoom : WCGSubDealer<ZALSALIO.p008_CustomGameOpt.ZALSALIO_008_021_RetQuickJoinCustomRoom>
{
    public WCGGSSubDealer_008_021_ReqQuickJoinCustomRoom()
    {
    }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p008_CustomGameOpt.ZALSALIO_008_021_RetQuickJoinCustomRoom _msg)
    {
        if (_msg == null)
        {
            return;
        }
        // The notice is sent before the error check, so listeners hear of every non-null reply,
        // whether it succeeded or failed.
        WinMsg.SendMsg(WinMsgType.ON_RET_QUICK_JOIN_ROOM, new object[0]);
        if (_msg.getErrCode() != 0)
        {
            // The text key is built from the code, so code 7 looks up "#*custom_battle_error_7".
            WCGPMesMgr.instance.showOneBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage(string.Format("#*custom_battle_error_{0}", _msg.getErrCode())), WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*ok"), null);
            return;
        }
    }
}
