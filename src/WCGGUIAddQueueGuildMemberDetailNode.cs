/// <summary>
/// Guild member detail pop-up for one player.
/// </summary>
public class WCGGUIAddQueueGuildMemberDetailNode : WCGUIQueueBaseNode {
    /// <summary>
    /// Stores the player info, unchecked, for use when the node is entered.
    /// </summary>
    public WCGGUIAddQueueGuildMemberDetailNode(OtherPlayerInfo _playerInfo) : base(EWCGUIQueueStageType.NONE, EWCGUIQueueNodeType.ADDITION) {
        _m_playerInfo = _playerInfo;
    }

    private OtherPlayerInfo _m_playerInfo;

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
    /// Passes the info stored at construction, so each entry shows the same member even if the
    /// caller's object changes in the meantime only through shared fields.
    /// </summary>
    public override void EnterNode() {
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneGuildMemberDetail>.instance.EnterScene(_m_playerInfo);
    }

    /// <summary>
    /// Closes the guild member detail scene without arguments.
    /// </summary>
    public override void QuitNode() {
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneGuildMemberDetail>.instance.quitScene();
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
