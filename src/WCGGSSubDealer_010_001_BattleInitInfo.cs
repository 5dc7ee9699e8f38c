/*
 * Applies the battle initialization reply. When the remaining start time is negative, the client
 * asks the server for the current battle state, which is answered by the 010-002 handler.
 * Otherwise it refreshes the battle scene, builds the battle units, schedules the loading
 * overlay's exit and a camera move for the next frame, and starts the preparation countdown.
 */
using System;

using ZALSALIO;
using GarvaFen;

/// <summary>
/// 
/// def: 010 战斗 - 001 - 初始化战斗数据
/// 
/// </summary>
public class WCGGSSubDealer_010_001_BattleInitInfo : WCGSubDealer<p010_BattleOp.ZALSALIO_010_001_RetBattleInitInfo>{
    private static System.Action hn;
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, p010_BattleOp.ZALSALIO_010_001_RetBattleInitInfo _msg)
    {
        // A negative value means the start time has already passed, so the full battle state is
        // requested instead of setting a countdown.
        if (_msg.getBattleStartTimeLeftMS()< 0)
        {
            WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_010_BattleOp.make_002_ReqCurBattleInfo());
        }
        else
        {
            _ATWCGBasicUIScene<WCGGUISceneBattle>.instance.refreshSceneInfo();

            _AWCGGStageBattle.instance.initBattleUnit();

            // Deferred one frame after initBattleUnit, so the mist closes and the camera moves
            // only once the units exist.
            ALMonoTaskMgr.instance.addNextFrameTask(new ALCommonActionMonoTask(() =>
             {
                 _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneLoadingMist>.instance.quitScene();

                 WCGCameraController.instance.chgCameraOrthogrphicSizeTransMoveTo(-3, 2f, 0.5f);
             }));

            // Receives the same non-negative millisecond value that was tested above.
            WCGSingleton<WCGGGUIAddSceneBattlePreparation>.instance.setStartTime(_msg.getBattleStartTimeLeftMS());
        }
    }
}
