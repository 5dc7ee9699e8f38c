/*
 * Handles the reply to starting a custom game. The error code is cast to EErrWCGPlayerMatchingErr
 * and forwarded to the manager's retStartcustomGame, whose name keeps its lowercase c.
 */
using ZALSALIO;

/// <summary>
/// 
/// 
/// def: 008 自定义对战 - 009 - 开始自定义对战房间正式游戏
/// 
/// 
/// </summary>
public class WCGGSSubDealer_008_009_RetStartCustomGame : WCGSubDealer<p008_CustomGameOpt.ZALSALIO_008_009_RetStartCustomGame>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, p008_CustomGameOpt.ZALSALIO_008_009_RetStartCustomGame _msg) {
        WCGSingleton<WCGCustomBattleProtocolMgr>.instance.retStartcustomGame((EErrWCGPlayerMatchingErr)_msg.getErrorCode());
    }
}
