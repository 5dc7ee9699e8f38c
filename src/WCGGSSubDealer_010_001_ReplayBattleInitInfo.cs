/*
 * Initializes battle units for a replay, then moves the camera with the same parameters as a live
 * battle. It skips the start-time check, scene refresh and countdown used in live play.
 */
using ZALSALIO;

/// <summary>
/// 
/// def: 010 战斗 - 001 - 回放初始化战斗数据
/// 
/// </summary>
public class WCGGSSubDealer_010_001_ReplayBattleInitInfo : WCGSubDealer<p010_BattleOp.ZALSALIO_010_001_RetBattleInitInfo>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, p010_BattleOp.ZALSALIO_010_001_RetBattleInitInfo _msg)
    {
        _AWCGGStageBattle.instance.initBattleUnit();
        WCGCameraController.instance.chgCameraOrthogrphicSizeTransMoveTo(-3, 2f, 0.5f);
    }

}
