/// <summary>
/// Quantity pop-up for using a stack of bag items; the bag detail bar fills it after adding the node.
/// </summary>
public class WCGGGUIWndQueueBagUseItemNode : WCGUIQueueBaseNode {
    public WCGGGUIWndQueueBagUseItemNode() : base(EWCGUIQueueStageType.NONE, EWCGUIQueueNodeType.ADDITION) {
    }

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

    public override void EnterNode() {
        WCGGGUIWndBagPopUseItem.instance.showWnd();
    }

    public override void QuitNode() {
        WCGGGUIWndBagPopUseItem.instance.hideWnd();
    }

    public override void onRollBackQuit() {
    }

    public override void onCloseQuit() {
    }

    public override WCGUIQueueBaseNode makeParentNode() {
        return WCGGUIWndQueueMainNode.instance;
    }
}
