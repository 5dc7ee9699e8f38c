/// <summary>
/// Rule pop-up; the title and content are language keys.
/// </summary>
public class WCGGUIAddQueueRuleNode : WCGUIQueueBaseNode {
    /// <summary>
    /// Keeps both keys as given; neither is checked or looked up here.
    /// </summary>
    public WCGGUIAddQueueRuleNode(string _titleKey, string _contentKey) : base(EWCGUIQueueStageType.NONE, EWCGUIQueueNodeType.ADDITION) {
        _m_titleKey = _titleKey;
        _m_contentKey = _contentKey;
    }

    private string _m_titleKey;
    private string _m_contentKey;

    /// <summary>
    /// Fixed flags: rollbackable, auto-removed, no re-entry of the last node, always enabled.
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
    /// Argument order matters: the title key comes first, then the content key, matching the
    /// constructor order.
    /// </summary>
    public override void EnterNode() {
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneRule>.instance.EnterScene(_m_titleKey, _m_contentKey);
    }

    /// <summary>
    /// Closing passes no keys back.
    /// </summary>
    public override void QuitNode() {
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneRule>.instance.quitScene();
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
