/// <summary>
/// Prepare-stage node for the team screen. It is enabled only while the client state is IDLE and
/// the team state is MATCHING_TEAM. On enter it enters the main stage and registers a delegate that
/// opens the TEAM_MEMBER view. It reports no roll-back, no auto-remove and enter-last-node true;
/// its parent is the root node.
/// </summary>
public class WCGGUIWndQueueTeamMemberNode : WCGUIQueueBaseNode
{
    public WCGGUIWndQueueTeamMemberNode() : base(EWCGUIQueueStageType.PREPARE,EWCGUIQueueNodeType.MAIN)
    {
    }
    
    public override bool IsCanRollBackQuit
    {
        get
        {
            return false;
        }
    }
    
    public override bool NeedAutoRemove
    {
        get
        {
            return false;
        }
    }
    
    public override bool NeedEnterLastNode
    {
        get
        {
            return true;
        }
    }
    
    public override bool isEnable
    {
        get
        {
            // Both conditions are required, so a player who is searching or confirming while in a
            // team does not enable this node.
            return WCGSingleton<WCGPlayerMgr>.instance.playerInfo.playerStateMachine.curState.state == EWCGUserClientState.IDLE && WCGSingleton<WCGPlayerMgr>.instance.playerInfo.playerTeamStateMachine.curState.state == EWCGUserTeamState.MATCHING_TEAM;
        }
    }
    
    public override void EnterNode()
    {
        WCGGStageMain.instance.enterStage();
        WCGGStageMain.instance.regInitDelegate(delegate()
        {
            _ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterView(EWCGUIViewType.TEAM_MEMBER);
        });
    }
    
    public override void QuitNode()
    {
    }
    
    public override void onRollBackQuit()
    {
    }
    
    public override void onCloseQuit()
    {
    }
    
    public override WCGUIQueueBaseNode makeParentNode()
    {
        return WCGGUIWndQueueMainNode.instance;
    }
    
    /// <summary>
    /// When esc has nowhere left to go, it sends a leave-team message rather than showing the root
    /// node's quit or logout prompt.
    /// </summary>
    public override void onCannotEscBack()
    {
        WCGSingleton<WCGTeamMemberProtocol>.instance.sendLeaveTeamMsg();
    }
}
