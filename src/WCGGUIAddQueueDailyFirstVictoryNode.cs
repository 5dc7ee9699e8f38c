/// <summary>
/// Daily first victory reward pop-up.
/// </summary>
public class WCGGUIAddQueueDailyFirstVictoryNode : WCGUIQueueBaseNode {
    /// <summary>
    /// Pop-up node: stage NONE, type ADDITION, built with no arguments.
    /// </summary>
    public WCGGUIAddQueueDailyFirstVictoryNode() : base(EWCGUIQueueStageType.NONE, EWCGUIQueueNodeType.ADDITION) {
    }

    /// <summary>
    /// Flags are constants: rollbackable, auto-removed, no re-entry of the last node, always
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
    /// Enter and quit call enterScene and quitScene on the daily first victory addition scene
    /// singleton and pass nothing.
    /// </summary>
    public override void EnterNode() {
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneDailyFirstVictory>.instance.enterScene();
    }

    public override void QuitNode() {
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneDailyFirstVictory>.instance.quitScene();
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
