/*
 * Handles the reply to entering a PVE level. A nonzero error code is logged and the handler stops;
 * only a zero code lets the PVE manager enter the returned level.
 */
using ZALSALIO;

/// <summary>
/// 
/// 
/// def: 009 关卡 - 002 - 进入PVE关卡返回
/// 
/// 
/// </summary>
public class WCGGSSubDealer_009_002_RetEnterPVELevel : WCGSubDealer<p009_LevelOp.ZALSALIO_009_002_RetEnterPVELevel>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, p009_LevelOp.ZALSALIO_009_002_RetEnterPVELevel _msg) {
        // Any nonzero code, including a negative one, aborts here and the level is never entered.
        if (_msg.getErrorCode() != 0) {
            UnityEngine.Debug.LogError("retEnterPVELevel error! Error Code :" + _msg.getErrorCode());
            return;
        }
        WCGSingleton<WCGPVEInfoMgr>.instance.enterPVELevel(_msg.getLevelId());
    }
}
