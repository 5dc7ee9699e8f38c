/// <summary>
/// First step of the battle settlement scene: the grade change window; its continue button adds the reward node.
/// </summary>
public class WCGGGUIWndQueueBattleResultNode : WCGUIQueueBaseNode {
    /// <summary>
    /// Stage BATTLE with type ADDITION; unlike the pop-up nodes, it reports false for both rollback
    /// and auto-remove.
    /// </summary>
    public WCGGGUIWndQueueBattleResultNode() : base(EWCGUIQueueStageType.BATTLE, EWCGUIQueueNodeType.ADDITION) {
    }

    public override bool IsCanRollBackQuit {
        get {
            return false;
        }
    }

    public override bool NeedAutoRemove {
        get {
            return false;
        }
    }

    public override bool NeedEnterLastNode {
        get {
            return false;
        }
    }

    /// <summary>
    /// Always enabled, with no check of the server state.
    /// </summary>
    public override bool isEnable {
        get {
            return true;
        }
    }

    public override void EnterNode() {
        // showWnd is handed to load as its callback, so the window is shown only when load invokes
        // it. QuitNode hides the window directly, without waiting on any load.
        WCGGGUIWndBattleSettlementGrade.instance.load(WCGGGUIWndBattleSettlementGrade.instance.showWnd);
    }

    public override void QuitNode() {
        WCGGGUIWndBattleSettlementGrade.instance.hideWnd();
    }

    public override void onRollBackQuit() {
    }

    public override void onCloseQuit() {
    }

    /// <summary>
    /// The parent is the main queue node singleton, as for the pop-ups.
    /// </summary>
    public override WCGUIQueueBaseNode makeParentNode() {
        return WCGGUIWndQueueMainNode.instance;
    }
}
