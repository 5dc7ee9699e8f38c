/// <summary>
/// Change name pop-up.
/// </summary>
public class WCGGUIAddQueueChangePlayerNameNode : WCGUIQueueBaseNode {
    /// <summary>
    /// Pop-up node: stage NONE, type ADDITION.
    /// </summary>
    public WCGGUIAddQueueChangePlayerNameNode() : base(EWCGUIQueueStageType.NONE, EWCGUIQueueNodeType.ADDITION) {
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
    /// Enter and quit forward to the change-name addition scene singleton; no data is passed in
    /// either direction.
    /// </summary>
    public override void EnterNode() {
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneChangePlayerName>.instance.enterScene();
    }

    public override void QuitNode() {
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneChangePlayerName>.instance.quitScene();
    }

    /// <summary>
    /// Both quit callbacks are empty, so rollback and close differ only in what the queue itself
    /// does.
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
