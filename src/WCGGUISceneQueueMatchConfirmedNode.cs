/// <summary>
/// Prepare-stage node of the match confirmation scene; it stays valid only while the server state is CONFIRMING or BATTLE.
/// </summary>
public class WCGGUISceneQueueMatchConfirmedNode : WCGUIQueueBaseNode {
    /// <summary>
    /// The only PREPARE-stage node here, and of type MAIN rather than ADDITION; it can't be rolled
    /// back but is auto-removed and asks for the last node to be entered.
    /// </summary>
    public WCGGUISceneQueueMatchConfirmedNode() : base(EWCGUIQueueStageType.PREPARE, EWCGUIQueueNodeType.MAIN) {
    }

    public override bool IsCanRollBackQuit {
        get {
            return false;
        }
    }

    public override bool NeedAutoRemove {
        get {
            return true;
        }
    }

    public override bool NeedEnterLastNode {
        get {
            return true;
        }
    }

    /// <summary>
    /// Read live on every access from the player's current server state. CONFIRMING or BATTLE gives
    /// true; any other state gives false.
    /// </summary>
    public override bool isEnable {
        get {
            return WCGSingleton<WCGPlayerMgr>.instance.playerInfo.playerStateMachine.curState.serverState == EWCGUserState.CONFIRMING || WCGSingleton<WCGPlayerMgr>.instance.playerInfo.playerStateMachine.curState.serverState == EWCGUserState.BATTLE;
        }
    }

    /// <summary>
    /// Enters the match confirmation scene singleton.
    /// </summary>
    public override void EnterNode() {
        _ATWCGBasicUIScene<WCGGUISceneMatchConfirmed>.instance.EnterScene();
    }

    /// <summary>
    /// Quitting does nothing, so the scene is not closed by this node.
    /// </summary>
    public override void QuitNode() {

    }

    public override void onRollBackQuit() {
    }

    public override void onCloseQuit() {
    }

    /// <summary>
    /// Parent is the main queue node.
    /// </summary>
    public override WCGUIQueueBaseNode makeParentNode() {
        return WCGGUIWndQueueMainNode.instance;
    }
}
