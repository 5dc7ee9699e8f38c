/*
 * Starts the battle when the server says so. The work is queued as a mono task with a 0.1 delay:
 * it closes the preparation scene and, if a battle stage still exists when the task runs, begins
 * the battle at the server's current tick time.
 */
using ZALSALIO;
using GarvaFen;

/// <summary>
/// 
/// def: 010 战斗 - 003 开始战斗
/// 
/// </summary>
public class WCGGSSubDealer_010_003_BattleStart : WCGSubDealer<p010_BattleOp.ZALSALIO_010_003_BattleStart>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, p010_BattleOp.ZALSALIO_010_003_BattleStart _msg)
    {
        ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(()=> {
            WCGSingleton<WCGGGUIAddSceneBattlePreparation>.instance.quitScene();

            // Checked inside the deferred task, because the stage may have gone by the time the
            // task runs.
            if (_AWCGGStageBattle.instance!=null)
            { 
                _AWCGGStageBattle.instance.beginBattle(_msg.getCurBattleTickTime());
            }
               
        }),0.1f);
      
    }

}
