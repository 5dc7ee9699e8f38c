/// <summary>
/// Quantity pop-up for selling bag items; the bag detail bar fills it after adding the node.
/// </summary>
public class WCGGGUIWndQueueBagSellItemNode : WCGUIQueueBaseNode {
    /// <summary>
    /// Stage NONE with node type ADDITION, the same pair the other pop-up nodes in this document
    /// pass.
    /// </summary>
    public WCGGGUIWndQueueBagSellItemNode() : base(EWCGUIQueueStageType.NONE, EWCGUIQueueNodeType.ADDITION) {
    }

    /// <summary>
    /// All four flags are constants: it can be rolled back and auto-removed, does not need the last
    /// node entered, and is always enabled.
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
    /// Enter and quit only show and hide the sell pop-up window singleton; both quit callbacks do
    /// nothing.
    /// </summary>
    public override void EnterNode() {
        WCGGGUIWndBagPopSellItem.instance.showWnd();
    }

    public override void QuitNode() {
        WCGGGUIWndBagPopSellItem.instance.hideWnd();
    }

    public override void onRollBackQuit() {
    }

    public override void onCloseQuit() {
    }

    /// <summary>
    /// The parent is always the main queue node singleton.
    /// </summary>
    public override WCGUIQueueBaseNode makeParentNode() {
        return WCGGUIWndQueueMainNode.instance;
    }
}
