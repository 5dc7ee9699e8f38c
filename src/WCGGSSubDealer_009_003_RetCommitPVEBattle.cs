/*
 * Receives the reply to committing a PVE battle; the handler reads nothing from the message and
 * calls nothing.
 */
using ZALSALIO;

/// <summary>
/// 
/// def 009 关卡 - 003 - 提交PVE战斗
/// 
/// </summary>
public class WCGGSSubDealer_009_003_RetCommitPVEBattle : WCGSubDealer<p009_LevelOp.ZALSALIO_009_003_RetCommitPVEBattle>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, p009_LevelOp.ZALSALIO_009_003_RetCommitPVEBattle _msg) {

    }
}
