/// <summary>
/// Language selection pop-up.
/// </summary>
public class WCGGUIAddQueueLanguageSelectNode : WCGUIQueueBaseNode {
    /// <summary>
    /// Pop-up node: stage NONE, type ADDITION.
    /// </summary>
    public WCGGUIAddQueueLanguageSelectNode() : base(EWCGUIQueueStageType.NONE, EWCGUIQueueNodeType.ADDITION) {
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
    /// Enter and quit call enterScene and quitScene on the language select addition scene singleton
    /// and carry no data.
    /// </summary>
    public override void EnterNode() {
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneLanguageSelect>.instance.enterScene();
    }

    public override void QuitNode() {
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneLanguageSelect>.instance.quitScene();
    }

    /// <summary>
    /// Neither quit callback does any work.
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
