/*
 * Applies the server's tick duration to the battle manager. It overrides _dealProtocol directly
 * rather than going through WCGSubDealer.
 */
using ZALSALIO;

/// <summary>
/// 
/// def: 010 战斗 - 007 单次战斗tick时长
/// 
/// </summary>
public class WCGGSSubDealer_010_007_BattleTickFrame : ALBasicProtocolPack._AALBasicProtocolSubOrderDealer<p010_BattleOp.ZALSALIO_010_007_BattleTickFrame>
{
    protected override void _dealProtocol(ALBasicProtocolPack._IALProtocolDealer _dealer, p010_BattleOp.ZALSALIO_010_007_BattleTickFrame _msg)
    {
        // A tick frame arriving with no stage or no battle manager is dropped silently.
        if(_AWCGGStageBattle.instance==null|| _AWCGGStageBattle.instance.BattleMgr == null)
        {
            return;
        }
        _AWCGGStageBattle.instance.BattleMgr.setRespectTime(_msg.getTickTime());
    }

}
