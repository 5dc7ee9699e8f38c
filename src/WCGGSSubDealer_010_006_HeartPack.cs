/*
 * Handles the battle heartbeat. It overrides _dealProtocol directly rather than going through
 * WCGSubDealer, and it passes the battle manager plus the client and server time tags to the FPS
 * and ping manager.
 */
using ZALSALIO;

/// <summary>
/// 
/// def: 010 战斗 - 006 推送战斗心跳
/// 
/// </summary>
public class WCGGSSubDealer_010_006_HeartPack : ALBasicProtocolPack._AALBasicProtocolSubOrderDealer<p010_BattleOp.ZALSALIO_010_006_BattleHeartPack>
{
    protected override void _dealProtocol(ALBasicProtocolPack._IALProtocolDealer _dealer, p010_BattleOp.ZALSALIO_010_006_BattleHeartPack _msg)
    {
        WCGFpsAndPingMgr.instance.dealRoomHeartPackMesg(_AWCGGStageBattle.instance.BattleMgr, _msg.getClientTimeTag(), _msg.getServerTimeTag());
    }

}
