/*
 * Handles the server's verdict on a client battle operation. On success it queues a
 * ClientOpSucCommand for the own team. On failure it reports the serial to the operation manager
 * and shows an error notice.
 */
using ZALSALIO;

/// <summary>
/// 
/// def: 010 战斗 - 004 操作序列化
/// 
/// </summary>
public class WCGGSSubDealer_010_004_OperationSerialize : WCGSubDealer<p010_BattleOp.ZALSALIO_010_004_ClientOpRet>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, p010_BattleOp.ZALSALIO_010_004_ClientOpRet _msg)
    {
        // Only exactly zero counts as success; every other code takes the failure path.
        if (_msg.getErrCode()==0)
        {
            // The command carries the server's logic time, the own team's group id and the op
            // serial, so the battle manager can place it in time order.
            _AWCGGStageBattle.instance.BattleMgr.AddServerCommand(new ClientOpSucCommand(_msg.getLogicTimeMS(), _AWCGGStageBattle.instance.BattleMgr.SelfTeam.GroupObj.id, _msg.getClientOpSerialize()));
        }
        else
        {

            WCGSingleton<WCGPlayerOperationMgr>.instance.Fail(_msg.getClientOpSerialize());
            // The notice is the translated COMBATOPERATIONERROR text with the numeric code
            // appended directly after it.
            _AWCGGStageBattle.instance.noticeTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*COMBATOPERATIONERROR") + _msg.getErrCode());
        }
        
    }

}
