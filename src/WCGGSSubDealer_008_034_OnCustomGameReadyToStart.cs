/*
 * Handles the push announcing that the custom room is about to start. The countdown value from the
 * message is forwarded unchanged to the custom battle manager.
 */
using ZALSALIO;

/// <summary>
/// 
/// 
/// def: 008 自定义对战 - 034 推送房间开始游戏
/// 
/// 
/// </summary>
public class WCGGSSubDealer_008_034_OnCustomGameReadyToStart : WCGSubDealer<p008_CustomGameOpt.ZALSALIO_008_034_OnCustomGameReadyToStart>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, p008_CustomGameOpt.ZALSALIO_008_034_OnCustomGameReadyToStart _msg) { 
        WCGSingleton<WCGCustomBattleProtocolMgr>.instance.OnCustomGameReadyToStart(_msg.getCountDown());
    }

}
