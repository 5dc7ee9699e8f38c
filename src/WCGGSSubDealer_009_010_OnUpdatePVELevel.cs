/*
 * Handles the PVE level update push. Only the level id is read and passed to the PVE info
 * manager's updateLevelState.
 */
using ZALSALIO;

/// <summary>
/// 
/// 
///  def 009 关卡 - 010 - PVE关卡更新推送
///  
///  
/// </summary>
public class WCGGSSubDealer_009_010_OnUpdatePVELevel : WCGSubDealer<p009_LevelOp.ZALSALIO_009_010_OnUpdatePVELevel>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, p009_LevelOp.ZALSALIO_009_010_OnUpdatePVELevel _msg) {
        WCGSingleton<WCGPVEInfoMgr>.instance.updateLevelState(_msg.getLevelId());
    }

}
