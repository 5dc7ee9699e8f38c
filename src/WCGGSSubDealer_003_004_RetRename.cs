/*
 * Applies the result of a rename request. Success stores the new name, shows a tip, closes the
 * name scene if it is open, reports RENAME_DONE to the tutorial and then sends a follow-up request
 * through the SDK protocol manager. Failure reports FAIL to the tutorial.
 */
using ALBasicProtocolPack;
using ZALSALIO.p003_NormalOp;

public class WCGGSSubDealer_003_004_RetRename : WCGSubDealer<ZALSALIO_003_004_RetRename>
{
    public WCGGSSubDealer_003_004_RetRename() { }

    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_003_004_RetRename _msg)
    {
        if (_msg.getErrCode() == 0)
        {
            WCGSingleton<WCGPlayerMgr>.instance.setPlayerName(_msg.getNewName());
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*changeNameSuccess"));

            if (_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneSetPlayerName>.instance.isEntered)
            {
                _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneSetPlayerName>.instance.quitScene();
            }
            WinMsg.SendMsg(WinMsgType.CONTROL_TUROTIAL_SETP, EWCGTutorialTriggerType.RENAME_DONE);
            WCGSingleton<WCGSDKMainId004ProtocalMgr>.instance.reqADEnterPlayerName();
        }
        else
        {
            WinMsg.SendMsg(WinMsgType.CONTROL_TUROTIAL_SETP, EWCGTutorialTriggerType.FAIL);
            // The message key carries the error code, so code 3 looks up "#*rename_failed_3".
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*rename_failed_" + _msg.getErrCode()));

        }
    }
}
