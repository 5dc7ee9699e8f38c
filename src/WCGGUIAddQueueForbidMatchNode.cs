/// <summary>
/// Pop-up that tells the player how long matching stays forbidden.
/// </summary>
public class WCGGUIAddQueueForbidMatchNode : WCGUIQueueBaseNode {
    /// <summary>
    /// Pop-up node: stage NONE, type ADDITION, no constructor data.
    /// </summary>
    public WCGGUIAddQueueForbidMatchNode() : base(EWCGUIQueueStageType.NONE, EWCGUIQueueNodeType.ADDITION) {
    }

    /// <summary>
    /// All four flags are fixed: rollbackable, auto-removed, no re-entry of the last node, always
    /// enabled.
    /// </summary>
    public override bool IsCanRollBackQuit {
        get {
            return true;
        }
    }

    public override bool NeedAutoRemove {
        get {
            return true;
        }
    }

    public override bool NeedEnterLastNode {
        get {
            return false;
        }
    }

    public override bool isEnable {
        get {
            return true;
        }
    }

    /// <summary>
    /// Enter and quit call enterScene and quitScene on the forbid-match addition scene singleton;
    /// any duration shown comes from that scene, not from this node.
    /// </summary>
    public override void EnterNode() {
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneForbidMatch>.instance.enterScene();
    }

    public override void QuitNode() {
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneForbidMatch>.instance.quitScene();
    }

    /// <summary>
    /// Both quit callbacks are empty.
    /// </summary>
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
