/*
 * Starts playback of a normal battle replay. On success, the record list is swapped for a loading
 * mist. Once the mist has initialised, the record is parsed, a replay stage is opened and the
 * recorded protocols are dispatched to it. The static g_ReconnectDatas picks a reconnect stage
 * instead when it is set.
 */
using ALBasicProtocolPack;
using ZALSALIO.p002_MatchOp;
using ZALSALIO.p003_NormalOp;

public class WCGGSSubDealer_003_002_RetNormalBattleRecordDetail : WCGSubDealer<ZALSALIO_003_002_RetNormalBattleRecordDetail>
{
    /// <summary>
    /// Shared by every call of this handler: the next replay that starts consumes it and resets it
    /// to null, so a value applies to one replay only.
    /// </summary>
    public static byte[] g_ReconnectDatas = null;
    public WCGGSSubDealer_003_002_RetNormalBattleRecordDetail() { }

    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_003_002_RetNormalBattleRecordDetail _msg)
    {
        // Only positive codes count as failure; zero or a negative code goes on to playback.
        if (_msg.getErrCode() > 0)
        {
            WCGPMesMgr.instance.showOneBtnMes("Failed to get replay data！", "Confirm", null);
            return;
        }

        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBattleRecord>.instance.quitScene();
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneLoadingMist>.instance.enterScene();
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneLoadingMist>.instance.regInitDelegate(() =>
        {
            WCGBattleRecorder recorder = new WCGBattleRecorder();
            recorder.fromString(_msg.getSRecord());    //转化为录像对象；
            ZALSALIO_002_010_RetNormalRoomInfo recorderMatchStartInfo = new ZALSALIO_002_010_RetNormalRoomInfo();
            // The first recorded op is decoded as the room start info, which is why both loops
            // start at index 1. With five ops, op 0 builds the stage and ops 1 to 4 are dispatched
            // in order.
            recorderMatchStartInfo.readPackage(recorder.getOpts()[0]);

            if (g_ReconnectDatas == null)
            {
                var stage = WCGGStageBattleReplay.enterReplayStage(_msg.getRecordId(), recorderMatchStartInfo, 1f);       //开始回放；
                // Dispatch waits until the stage reports it has initialised, and the loading mist
                // is closed just before the ops are replayed.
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
