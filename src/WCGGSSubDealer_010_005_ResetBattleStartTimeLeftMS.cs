/*
 * Handles the push that resets the battle start countdown. The milliseconds left are passed
 * unchanged to the battle preparation scene's setStartTime.
 */
using ZALSALIO;

/// <summary>
/// 
/// def: 010 战斗 - 005 推送重设战斗开始时间
/// 
/// </summary>
public class WCGGSSubDealer_010_005_ResetBattleStartTimeLeftMS : WCGSubDealer<p010_BattleOp.ZALSALIO_010_005_ResetBattleStartTimeLeftMS>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, p010_BattleOp.ZALSALIO_010_005_ResetBattleStartTimeLeftMS _msg)
    {
        WCGSingleton<WCGGGUIAddSceneBattlePreparation>.instance.setStartTime(_msg.getBattleStartTimeLeftMS());
    }

}
