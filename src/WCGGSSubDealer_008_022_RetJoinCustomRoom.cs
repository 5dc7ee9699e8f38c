/*
 * Handles the reply to joining a custom room. A zero error code ends the handler with nothing more
 * to do. Most nonzero codes show a localized error dialog, but code 0x495 instead looks up the
 * room in the custom battle room manager and asks the UI to open the password check window for it.
 */
using ALBasicProtocolPack;

public class WCGGSSubDealer_008_022_RetJoinCustomRoom : WCGSubDealer<ZALSALIO.p008_CustomGameOpt.ZALSALIO_008_022_RetJoinCustomRoom>
{
    public WCGGSSubDealer_008_022_RetJoinCustomRoom()
    {
    }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p008_CustomGameOpt.ZALSALIO_008_022_RetJoinCustomRoom _msg)
    {
        if (_msg == null)
        {
            return;
        }
        int errCode = _msg.getErrCode();
        if (errCode != 0)
        {
            // Only 0x495 skips the generic dialog; any other nonzero code, such as 3, shows the
            // text keyed "#*custom_battle_error_3".
            if (errCode != 0x495)
            {
                WCGPMesMgr.instance.showOneBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage(string.Format("#*custom_battle_error_{0}", _msg.getErrCode())), WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*ok"), null);
                return;
            }
            WCGCustomBattleRoomInfo customBattleRoomInfo = WCGSingleton<WCGCustomBattleRoomMgr>.instance.getCustomBattleRoomInfo(_msg.getRoomId());
            // The room must already be known to the manager by its id; if it is not, only an error
            // is logged and no window opens.
            if (customBattleRoomInfo != null)
            {
                WinMsg.SendMsg(WinMsgType.POP_PASS_WORD_CHECK_WND, new object[] { customBattleRoomInfo });
                return;
            }
            UnityEngine.Debug.LogError("找不到对应的WCGCustomBattleRoomInfo, roomId:  " + _msg.getRoomId());
        }
    }
}
