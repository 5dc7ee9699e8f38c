/*
 * Shows an incoming chat line in the quick chat window. The sender's name is looked up by uid in
 * the source that matches the message's location. Qualifying chat uses the match manager, custom
 * battle chat uses the custom battle slot list, and team chat uses the team member list. The line
 * is dropped when the quick chat scene is not entered.
 */
using ALBasicProtocolPack;
using ZALSALIO.p013_ChatOp;

public class WCGGSSubDealer_013_011_OnTeamChatNotify : WCGSubDealer<ZALSALIO_013_011_OnTeamChatNotify>
{
    public WCGGSSubDealer_013_011_OnTeamChatNotify()
    {
    }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_013_011_OnTeamChatNotify _msg)
    {
        if (_msg == null)
        {
            return;
        }
        EWCGChatUIView location = (EWCGChatUIView)_msg.getLocation();
        if (!_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneQuickChat>.instance.isEntered)
        {
            return;
        }
        // The name stays empty when the location matches none of the three views or the sender
        // cannot be found, and the line is still shown.
        string empty = string.Empty;
        if (location == EWCGChatUIView.QUALIFYING_CHAT)
        {
            empty = WCGSingleton<WCGMatchMgr>.instance.getPlayerName(_msg.getUid());
        }
        else if (location == EWCGChatUIView.CUSTOM_BATTLE_CHAT)
        {
            LANRARIACustomBattleSlotInfo slotInfoByAllUID = WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.getSlotInfoByAllUID(_msg.getUid());
            if ((slotInfoByAllUID == null ? false : slotInfoByAllUID.TeamMemberInfo != null))
            {
                empty = slotInfoByAllUID.TeamMemberInfo.Name;
            }
        }
        else if (location == EWCGChatUIView.TEAM_CHAT)
        {
            WCGTeamMemberInfo teamMemberInfoByUID = WCGSingleton<WCGTeamMemberMgr>.instance.getTeamMemberInfoByUID(_msg.getUid());
            if (teamMemberInfoByUID != null)
            {
                empty = WCGSingleton<WCGTeamMemberMgr>.instance.getTeamMemberInfoByUID(_msg.getUid()).Name;
            }
        }
        WCGGGUIWndQuickChat.instance.getChatDeal(empty, _msg.getType(), _msg.getText());
    }
}
