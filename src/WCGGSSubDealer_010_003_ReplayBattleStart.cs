/*
 * Starts a replay battle at once, with no delay or scene cleanup, passing the message's tick time
 * to the stage only when a battle stage exists.
 */
using ZALSALIO;

/// <summary>
/// 
/// def: 010 战斗 - 003 开始带回放战斗的战斗
/// 
/// </summary>
public class WCGGSSubDealer_010_003_ReplayBattleStart : WCGSubDealer<p010_BattleOp.ZALSALIO_010_003_BattleStart>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, p010_BattleOp.ZALSALIO_010_003_BattleStart _msg)
    {
        if (_AWCGGStageBattle.instance != null)
        {
            _AWCGGStageBattle.instance.beginBattle(_msg.getCurBattleTickTime());
        }
    }

}
