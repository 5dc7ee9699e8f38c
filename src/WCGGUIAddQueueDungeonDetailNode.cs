/// <summary>
/// Dungeon detail pop-up for one dungeon.
/// </summary>
public class WCGGUIAddQueueDungeonDetailNode : WCGUIQueueBaseNode {
    /// <summary>
    /// Keeps the reference given at construction; a null reference is stored as is.
    /// </summary>
    public WCGGUIAddQueueDungeonDetailNode(WCGDungeonDetailRefObj _dungeonDetailRef) : base(EWCGUIQueueStageType.NONE, EWCGUIQueueNodeType.ADDITION) {
        _m_dungeonDetailRef = _dungeonDetailRef;
    }

    private WCGDungeonDetailRefObj _m_dungeonDetailRef;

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
    /// Every entry passes the same stored reference, so re-entering this node shows the same
    /// dungeon it was built with.
    /// </summary>
    public override void EnterNode() {
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneDungeonDetail>.instance.EnterScene(_m_dungeonDetailRef);
    }

    /// <summary>
    /// Quitting takes no argument; the scene is closed without handing back the reference.
    /// </summary>
    public override void QuitNode() {
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneDungeonDetail>.instance.quitScene();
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
