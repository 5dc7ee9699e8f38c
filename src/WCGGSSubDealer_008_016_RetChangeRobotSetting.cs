/*
 * Handles the reply to changing robot settings in a custom team. Only the error code is read; it
 * is cast to EErrWCGPlayerMatchingErr and passed to the custom battle manager.
 */
using ZALSALIO;

/// <summary>
/// 
/// 
/// def: 008 自定义对战 - 016 - 设定机器人设置
/// 
/// 
/// </summary>
public class WCGGSSubDealer_008_016_RetChangeRobotSetting : WCGSubDealer<p008_CustomGameOpt.ZALSALIO_008_016_RetChangeRobotSetting>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, p008_CustomGameOpt.ZALSALIO_008_016_RetChangeRobotSetting _msg)
    {
        WCGSingleton<WCGCustomBattleProtocolMgr>.instance.retChangeRobotSetting((EErrWCGPlayerMatchingErr)_msg.getErrorCode());
    }
}
