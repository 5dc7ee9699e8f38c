/// <summary>
/// Ready check of a found match; it cannot be closed by back and stays valid only while the player is in the ready check.
/// </summary>
public class WCGGUIAddQueueCheckReadyNode : WCGUIQueueBaseNode {
    public WCGGUIAddQueueCheckReadyNode() : base(EWCGUIQueueStageType.NONE, EWCGUIQueueNodeType.ADDITION) {
    }

    public override bool IsCanRollBackQuit {
        get {
            return false;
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
            return WCGSingleton<WCGPlayerMgr>.instance.playerInfo.playerStateMachine.curState.state == EWCGUserClientState.CHECK_READY;
        }
    }

    public override void EnterNode() {
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCheckReady>.instance.enterScene();
    }

    public override void QuitNode() {
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCheckReady>.instance.quitScene();
    }

    public override void onRollBackQuit() {
    }

    public override void onCloseQuit() {
    }

    public override WCGUIQueueBaseNode makeParentNode() {
        return WCGGUIWndQueueMainNode.instance;
    }
}
