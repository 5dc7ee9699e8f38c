/// <summary>
/// Prepare-stage node for match confirmation. It is enabled only while the server state is
/// CONFIRMING or BATTLE. On enter it starts the prepare-qualifying stage with the stored confirm
/// state, and once registered, a delegate sends a request for match confirm info. It reports no
/// roll-back, auto-remove true and enter-last-node true.
/// </summary>
public class WCGGUIWndQueuePrepareQualifyingStage : WCGUIQueueBaseNode
{
    private EWCGComfirmingStateType _m_eState;
    
    public WCGGUIWndQueuePrepareQualifyingStage(EWCGComfirmingStateType _state) : base(EWCGUIQueueStageType.PREPARE,EWCGUIQueueNodeType.MAIN)
    {
        this._m_eState = _state;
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
            return true;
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
            // Uses serverState, not the client state that the team node checks.
            return WCGSingleton<WCGPlayerMgr>.instance.playerInfo.playerStateMachine.curState.serverState == EWCGUserState.CONFIRMING || WCGSingleton<WCGPlayerMgr>.instance.playerInfo.playerStateMachine.curState.serverState == EWCGUserState.BATTLE;
        }
    }
    
    public override void EnterNode()
    {
        WCGGStagePrepareQualifying.instance.enterStage(this._m_eState);
        WCGGStagePrepareQualifying.instance.regInitDelegate(delegate()
        {
            // The request goes out inside the stage delegate, not directly after enterStage.
            WCGGSClientListener.sendMsgByLog(WCGGSWriter_002_MatchOp.make_020_ReqQueryMatchConfirmInfo());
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
}
