/*
 * Handles the server's normal matching result. On error it shows a message whose confirm action
 * returns the player to the main stage and main scene; on success it closes the match and lineup
 * scenes and requests room info.
 */
using ALBasicProtocolPack;
using ZALSALIO.p002_MatchOp;

class WCGGSSubDealer_002_002_NormalMatchingResult : WCGSubDealer<ZALSALIO_002_002_NormalMatchingResult>
{
    public WCGGSSubDealer_002_002_NormalMatchingResult() { }

    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_002_002_NormalMatchingResult _msg)
    {
        /* 匹配结果 */
        if (_msg.getErrCode() != 0)
        {
            // The code is cast to EErrWCGPlayerMatchingErr so the enum name appears in the text; a
            // value with no enum member prints as its number.
            WCGPMesMgr.instance.showOneBtnMes("Failed to create room！ Error Code：" +((EErrWCGPlayerMatchingErr)_msg.getErrCode())+"",
                "Confirm",
                () =>
                {
                    // The stage is entered only when not yet entered and the lineup scene quit
                    // only when entered, so the callback works from either state.
                    if (!WCGGStageMain.instance.isEntered)
                    {
                        WCGGStageMain.instance.enterStage();
                    }
                    if (_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneLineupInfo>.instance.isEntered) _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneLineupInfo>.instance.quitScene();
                    _ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterScene();
                    // The default view is picked from the main scene's enter delegate, after its
                    // entry.
                    _ATWCGBasicUIScene<WCGGUISceneMain>.instance.regEnterDelegate(_ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterDefaultView);
                }
            );
            // Returning here keeps the failed case from closing scenes or requesting room info.
            return;
        }

        // Both overlay scenes are closed, each only when entered, before the room-info request
        // goes out.
        if (_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneMatch>.instance.isEntered) 
            _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneMatch>.instance.quitScene();
        if (_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneLineupInfo>.instance.isEntered) 
            _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneLineupInfo>.instance.quitScene();

        /* 请求房间信息，加入战斗 */
        WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_002_MatchOp.make_010_ReqRoomInfo());
    }
}
