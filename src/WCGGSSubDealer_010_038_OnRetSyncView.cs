/*
 * Applies a teammate's view sync. For a non-null message, the group id, the view centre X and Z
 * and the scale go to the teammate perspective manager.
 */
using ALBasicProtocolPack;

public class WCGGSSubDealer_010_038_OnRetSyncView : WCGSubDealer<ZALSALIO.p010_BattleOp.ZALSALIO_010_038_RetSyncView>
{
    public WCGGSSubDealer_010_038_OnRetSyncView()
    {
    }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p010_BattleOp.ZALSALIO_010_038_RetSyncView _msg)
    {
        if (_msg == null)
        {
            return;
        }
        WCGBattleTeamMatesPerspectiveMgr.instance.teamMateViewChg(_msg.getGroupid(), _msg.getCenterX(), _msg.getCenterZ(), _msg.getScale());
    }
}
