/*
 * Leaves spectating. On success the team member manager is told the room is disbanded, then the
 * audience scene runs its back action; an error only logs its code.
 */
using UnityEngine;
using ALBasicProtocolPack;
using ZALSALIO.p008_CustomGameOpt;

public class WCGGSSubDealer_008_017_RetExitOb : WCGSubDealer<ZALSALIO_008_017_RetExitOb>
{
    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_008_017_RetExitOb _msg)
    {
        if (_msg.getErrCode() != (int)EWCGErrorType.SUCCESS)
        {
            Debug.LogError(_msg.getErrCode());
            return;
        }
        
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.roomDisbanded();
        _ATWCGBasicUIScene<WCGGUISceneAudience>.instance.executeBackAction();
    }
}
