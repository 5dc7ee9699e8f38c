/// <summary>
/// Notice of newly added tasks; the list is copied, since the task manager clears its own.
/// </summary>
public class WCGGUIAddQueueNewTaskNoticeNode : WCGUIQueueBaseNode {
    public WCGGUIAddQueueNewTaskNoticeNode(System.Collections.Generic.List<long> _newTaskList) : base(EWCGUIQueueStageType.NONE, EWCGUIQueueNodeType.ADDITION) {
        // The node owns its own list. Adding or removing ids in the caller's list after
        // construction does not change what this node shows. A null argument stays null and is not
        // turned into an empty list.
        _m_newTaskList = null == _newTaskList ? null : new System.Collections.Generic.List<long>(_newTaskList);
    }

    private System.Collections.Generic.List<long> _m_newTaskList;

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

    public override void EnterNode() {
        // Hands the owned list to the scene, so every entry of this node passes the same list
        // instance.
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneNewTaskNotice>.instance.EnterScene(_m_newTaskList);
    }

    public override void QuitNode() {
        // Quitting takes no list.
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneNewTaskNotice>.instance.quitScene();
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
