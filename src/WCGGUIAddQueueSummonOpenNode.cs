/// <summary>
/// Box opening for one gain message; once it hides, the next queued message is shown.
/// </summary>
public class WCGGUIAddQueueSummonOpenNode : WCGUIQueueBaseNode {
    /// <summary>
    /// Keeps the gain message as given, to be shown when the node is entered.
    /// </summary>
    public WCGGUIAddQueueSummonOpenNode(ZALSALIO.p003_NormalOp.ZALSALIO_003_053_OnGainBoxItemList _msg) : base(EWCGUIQueueStageType.NONE, EWCGUIQueueNodeType.ADDITION) {
        _m_msg = _msg;
    }

    private ZALSALIO.p003_NormalOp.ZALSALIO_003_053_OnGainBoxItemList _m_msg;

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

    public override void EnterNode() {
        // Passes the stored message to showScene, so a node always shows the one message it was
        // built with.
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneSummonOpen>.instance.showScene(_m_msg);
    }

    /// <summary>
    /// The scene is quit before CheckNext runs, so any following box opening starts only after this
    /// one's scene has been closed.
    /// </summary>
    public override void QuitNode() {
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneSummonOpen>.instance.quitScene();
        WCGSingleton<SummonOpenMgr>.instance.CheckNext();
    }

    /// <summary>
    /// Both quit callbacks are empty; only QuitNode advances to the next message.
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
