/*
 * Updates which match player is editing a lineup. The match manager is told first. Then the
 * matching player entry in the self camp, or failing that the enemy camp, refreshes its editing
 * indicator with the same flag.
 */
using ALBasicProtocolPack;
using ZALSALIO.p002_MatchOp;
public class WCGGSSubDealer_002_042_OnPartnerEditChangedOnConfirming : WCGSubDealer<ZALSALIO_002_042_OnPartnerEditChangedOnConfirming>
{
    public WCGGSSubDealer_002_042_OnPartnerEditChangedOnConfirming() { }

    protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, ZALSALIO_002_042_OnPartnerEditChangedOnConfirming _msg)
    {
        //显示队友正在查看阵容界面；
        WCGSingleton<WCGMatchMgr>.instance.OnPlayerEditorLineupStateChg(_msg.getUid(), _msg.getIsEditing());

        var oplayerUID = _msg.getUid();
        // The first UID match refreshes and returns at once, so the enemy camp is searched only
        // when no self-camp player matched; a UID found in neither camp changes no entry.
        for (int i = 0; i < WCGSingleton<WCGMatchMgr>.instance.selfCamp.playerList.Count; i++)
        {
            if (oplayerUID == WCGSingleton<WCGMatchMgr>.instance.selfCamp.playerList[i].UID)
            {
                WCGSingleton<WCGMatchMgr>.instance.selfCamp.playerList[i].refreshEditorLineupInfoState(_msg.getIsEditing());
                return;
            }
        }

        for (int i = 0; i < WCGSingleton<WCGMatchMgr>.instance.enemyCamp.playerList.Count; i++)
        {
            if (oplayerUID == WCGSingleton<WCGMatchMgr>.instance.enemyCamp.playerList[i].UID)
            {
                WCGSingleton<WCGMatchMgr>.instance.enemyCamp.playerList[i].refreshEditorLineupInfoState(_msg.getIsEditing());
                return;
            }
        }
    }
}
