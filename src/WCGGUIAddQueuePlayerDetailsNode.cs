/// <summary>
/// The player's own details.
/// </summary>
public class WCGGUIAddQueuePlayerDetailsNode : WCGUIQueueBaseNode {
    /// <summary>
    /// Pop-up node for the player's own details: stage NONE, type ADDITION, no data.
    /// </summary>
    public WCGGUIAddQueuePlayerDetailsNode() : base(EWCGUIQueueStageType.NONE, EWCGUIQueueNodeType.ADDITION) {
    }

    /// <summary>
    /// Constant flags: rollbackable, auto-removed, no re-entry of the last node, always enabled.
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
    /// Calls showSelf on the player details scene, which the friend details node also opens,
    /// through showFriend.
    /// </summary>
    public override void EnterNode() {
        _ATWCGBasicAdditionUIScene<WCGGGUIAddScenePlayerDetails>.instance.showSelf();
    }

    /// <summary>
    /// The same quitScene closes the scene for both entry paths.
    /// </summary>
    public override void QuitNode() {
        _ATWCGBasicAdditionUIScene<WCGGGUIAddScenePlayerDetails>.instance.quitScene();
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
