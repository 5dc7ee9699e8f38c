/*
 * Starts playback of an elite battle replay in the same way as the normal record detail handler,
 * but first closes the live scene and a queued main window node. After the loading mist
 * initialises, the record is parsed and the first op sets up the stage. The remaining ops are
 * dispatched once the stage is ready.
 */
using ALBasicProtocolPack;
using ZALSALIO.p002_MatchOp;
using ZALSALIO.p003_NormalOp;

public class WCGGSSubDealer_003_017_RetEliteBattleRecordDetail : WCGSubDealer<ZALSALIO_003_017_RetEliteBattleRecordDetail>
{
    /// <summary>
    /// Separate from the normal handler's field of the same name; only this handler's replay reads
    /// and clears it, so setting one does not affect the other.
    /// </summary>
    public static byte[] g_ReconnectDatas = null;
    public WCGGSSubDealer_003_017_RetEliteBattleRecordDetail() { }

    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_003_017_RetEliteBattleRecordDetail _msg)
    {
        // Positive codes abort with a one-button message; zero or negative codes continue.
        if (_msg.getErrCode() > 0)
        {
            WCGPMesMgr.instance.showOneBtnMes("Failed to get replay data！", "Confirm", null);
            return;
        }

        // As the normal detail handler closes its record list, the wonderful window's scene (its
        // live tab) and its view queue node are closed before the loading mist opens.
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneLive>.instance.quitScene();
        WCGSingleton<WCGGUIQueueMgr>.instance.forceCloseLastNodeByType(typeof(WCGGUIWndQueueMainReuseNode));
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneLoadingMist>.instance.enterScene();
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneLoadingMist>.instance.regInitDelegate(() =>
        {
            WCGBattleRecorder recorder = new WCGBattleRecorder();
            recorder.fromString(_msg.getSRecord());    //转化为录像对象；
            ZALSALIO_002_010_RetNormalRoomInfo recorderMatchStartInfo = new ZALSALIO_002_010_RetNormalRoomInfo();
            // Op 0 is the room start info. With four ops, op 0 builds the stage and ops 1 to 3 are
            // replayed in order.
            recorderMatchStartInfo.readPackage(recorder.getOpts()[0]);

            if (g_ReconnectDatas == null)
            {
                var stage = WCGGStageBattleReplay.enterReplayStage(_msg.getRecordId(), recorderMatchStartInfo, 1f);       //开始回放；
                stage.regInitDelegate(() =>
                {
                    _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneLoadingMist>.instance.quitScene();       //取消等待界面；
                    for (int i = 1; i < recorder.getOpts().Count; ++i)
                    {
                        WCGSingleton<WCGReplayDispather>.instance.DealProtocol(WCGGSClientListener.instance, recorder.getOpts()[i]);
                    }
                });
            }
            else // Reconnect
            {
                var stage = WCGGStageBattleReconectReply.enterReplayStage(_msg.getRecordId(), recorderMatchStartInfo, g_ReconnectDatas, 1f);       //开始回放；
                // Cleared right after the stage is created, so the next elite replay uses the
                // plain replay stage unless the field is set again.
                g_ReconnectDatas = null;
                stage.regInitDelegate(() =>
                {
                    _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneLoadingMist>.instance.quitScene();       //取消等待界面；
                    for (int i = 1; i < recorder.getOpts().Count; ++i)
                    {
                        WCGSingleton<WCGReplayDispather>.instance.DealProtocol(WCGGSClientListener.instance, recorder.getOpts()[i]);
                    }
                });
            }
        });
    }
}
