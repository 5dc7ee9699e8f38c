/// <summary>
/// Details of a friend looked up from the friend scene.
/// </summary>
public class WCGGUIAddQueueFriendDetailsNode : WCGUIQueueBaseNode {
    /// <summary>
    /// Stores the player info for later entry; nothing is read from it here.
    /// </summary>
    public WCGGUIAddQueueFriendDetailsNode(OtherPlayerInfo _otherInfo) : base(EWCGUIQueueStageType.NONE, EWCGUIQueueNodeType.ADDITION) {
        _m_otherInfo = _otherInfo;
    }

    private OtherPlayerInfo _m_otherInfo;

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
    /// Uses the same player details scene as the self-details node, but calls showFriend with the
    /// stored info where that node calls showSelf.
    /// </summary>
    public override void EnterNode() {
        _ATWCGBasicAdditionUIScene<WCGGGUIAddScenePlayerDetails>.instance.showFriend(_m_otherInfo);
    }

    /// <summary>
    /// Quitting is the same quitScene call whichever of the two entry paths opened the scene.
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
