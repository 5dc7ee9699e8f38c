/// <summary>
/// Handles the add-custom-robot tutorial step by asking the server to add a robot to another
/// custom-battle group. It scans the team member manager's group list in order and stops at the
/// first group whose id differs from the player's own slot group. It then sends the add-robot
/// message for that group's first slot.
/// </summary>
public class AddCustomRobot : WCGTutorialEffectDealer
{
    public AddCustomRobot()
    {
    }
    public override EWCGTutorialEffectType effectType
    {
        get
        {
            return EWCGTutorialEffectType.ADD_CUSTOM_ROBOT;
        }
    }
    //
    public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, long _timeline)
    {
        WCGTutorialEffectTutorialAddCustomBobot _effect = _effectInfo as WCGTutorialEffectTutorialAddCustomBobot;
        if (_effect == null)
        {
            return;
        }

        LANRARIACustomBattleGroupInfo groupInfo = null;
        LANRARIACustomBattleGroupInfo _groupInfo = null;
        for (int _i = 0; _i < WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.GroupInfoList.Count; ++_i)
        {
            groupInfo = WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.GroupInfoList[_i];
            if (groupInfo.groupId != WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.SelfSlotInfo.GroupId)
            {
                _groupInfo = groupInfo;
                break;
            }

        }
        //
        if (_groupInfo != null)
        {
            // Nothing is sent when every group matches the player's group, or when the chosen
            // group has no slots.
            if (_groupInfo.SlotList.Count >0)
            {
                WCGSingleton<WCGCustomBattleProtocolMgr>.instance.sendAddRobotMsg(_groupInfo.SlotList[0].SlotId);
            }
            
        }
    }
}
