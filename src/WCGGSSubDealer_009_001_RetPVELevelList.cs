/*
 * Handles the reply carrying the PVE level list. It seeds the PVE info manager with the level ids
 * and then counts one more step done on reqBeforePlayerInfoStepCounter.
 */
using ZALSALIO;

/// <summary>
/// 
/// 
/// def 009 关卡 - 001 - 获取关卡列表拉取结果返回
/// 
/// 
/// </summary>
public class WCGGSSubDealer_009_001_RetPVELevelList: WCGSubDealer<p009_LevelOp.ZALSALIO_009_001_RetPVELevelList>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, p009_LevelOp.ZALSALIO_009_001_RetPVELevelList _msg) {
        WCGSingleton<WCGPVEInfoMgr>.instance.init(_msg.getLevelIds());
        // Runs only after init, so the step is marked done once the level list is already stored.
        WCGGSClientListener.instance.reqBeforePlayerInfoStepCounter.addDoneStepCount();
    }
}
