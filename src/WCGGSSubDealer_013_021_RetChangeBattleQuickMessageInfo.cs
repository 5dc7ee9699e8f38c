/*
 * Handles the reply to changing the battle quick message list. A nonzero error shows a dialog
 * keyed by the code; on success, the returned id list goes to the battle communication manager.
 */
using ALBasicProtocolPack;

public class WCGGSSubDealer_013_021_RetChangeBattleQuickMessageInfo : WCGSubDealer<ZALSALIO.p013_ChatOp.ZALSALIO_013_021_RetChangeBattleQuickMessageInfo>
{
    public WCGGSSubDealer_013_021_RetChangeBattleQuickMessageInfo()
    {
    }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p013_ChatOp.ZALSALIO_013_021_RetChangeBattleQuickMessageInfo _msg)
    {
        if (_msg == null)
        {
            return;
        }
        if (_msg.getErrCode() != 0)
        {
            WCGPMesMgr.instance.showOneBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage(string.Format("#*quick_message_error_{0}", _msg.getErrCode())), WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*ok"), null);
            return;
        }
        // Unlike the full-list reply, the manager is not re-initialised before this update.
        WCGSingleton<WCGBattleCommunicationMgr>.instance.onUpdateQuickMessageList(_msg.getIdList());
    }
}
