/// <summary>
/// Casual match button behaviour: always open and unlocked with zero open and close durations,
/// forbidden exactly when the player's forbid flag is set, and a click either starts matching or
/// prepares a team.
/// </summary>
public class WCGCasualMatchBtnDealer : _AWCGBasicCasualMatchBtnObj
{
    public override int getCloseDuration (WCGCasualRef _casualRef)
    {
        return 0;
    }

    public override int getOpenDuration (WCGCasualRef _casualRef)
    {
        return 0;
    }

    public override void OnBtnClicked (WCGCasualRef _casualRef, bool _directEnterMatch)
    {
        // A direct entry first rolls the UI back as Esc would, then sends the start request with
        // the casual ref's id.
        if (_directEnterMatch){
            //进入匹配场景
            WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
            WCGGSClientListener.sendMsgByLog(WCGGSWriter_002_MatchOp.make_002_ReqStartCasualMatch(_casualRef.id));
        }else{
            //进入场合选择界面
            if(WCGSingleton<WCGTeamMemberMgr>.instance.getTeamMemberInfoByUID(WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID) != null)
            {
                WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIWndQueueTeamMemberNode());
            }
            else
            {
                WCGGSClientListener.sendMsgByLog(WCGGSWriter_002_MatchOp.make_005_ReqSetupCasualMatchTeam(_casualRef.id));
            }
        }
    }

    public override EWCGUnlockType getLockState (WCGCasualRef _casualRef)
    {
        return EWCGUnlockType.UNLOCK;
    }

    public override bool isForbidden (WCGCasualRef _casualRef)
    {
        return WCGSingleton<WCGPlayerMgr>.instance.playerInfo.IsBeForbid;
    }

    public override bool isOpen(WCGCasualRef _casualRef)
    {
        return true;
    }
}

/// <summary>
/// The contract the manager uses for every casual button query and click, each keyed by a casual
/// ref.
/// </summary>
public abstract class _AWCGBasicCasualMatchBtnObj{
    public abstract int getCloseDuration(WCGCasualRef _casualRef);
    public abstract int getOpenDuration(WCGCasualRef _casualRef);
    public abstract void OnBtnClicked(WCGCasualRef _casualRef, bool _directEnterMatch);
    public abstract EWCGUnlockType getLockState(WCGCasualRef _casualRef);
    public abstract bool isForbidden(WCGCasualRef _casualRef);
    public abstract bool isOpen(WCGCasualRef _casualRef);
}
