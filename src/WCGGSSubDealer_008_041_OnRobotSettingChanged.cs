/*
 * Handles the push that reports a robot's updated settings. It forwards the slot id, race, level
 * cast to EWCGDifficulty and the random-race flag to the custom battle manager.
 */
using ZALSALIO;

/// <summary>
/// 
/// 
/// def: 008 自定义对战 - 041 - 推送队伍中机器人设定
/// 
/// 
/// </summary>
public class WCGGSSubDealer_008_041_OnRobotSettingChanged : WCGSubDealer<p008_CustomGameOpt.ZALSALIO_008_041_OnRobotSettingChanged>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, p008_CustomGameOpt.ZALSALIO_008_041_OnRobotSettingChanged _msg) {
        WCGSingleton<WCGCustomBattleProtocolMgr>.instance.onRobotSettingChanged(_msg.getSlotId(), _msg.getRace(), (EWCGDifficulty)_msg.getLevel(), _msg.getIsRandomRace());
    }

}
