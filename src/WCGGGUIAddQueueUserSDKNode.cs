/// <summary>
/// Addition-type UI queue node with stage NONE. When entered, it calls the shared addition scene's
/// SDK user-centre entry, and when quit it closes that scene. It can be closed by Esc, can be
/// popped automatically when a non-addition node is pushed, and never asks the manager to re-enter
/// the views beneath it.
/// </summary>
public class WCGGGUIAddQueueUserSDKNode : WCGUIQueueBaseNode {
    public WCGGGUIAddQueueUserSDKNode() : base(EWCGUIQueueStageType.NONE, EWCGUIQueueNodeType.ADDITION) {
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
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneSDK>.instance.EnterSceneForSDKUserCenter();
    }

    public override void QuitNode() {
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneSDK>.instance.quitScene();
    }

    public override void onRollBackQuit() {
    }

    public override void onCloseQuit() {
    }

    public override WCGUIQueueBaseNode makeParentNode() {
        return WCGGUIWndQueueMainNode.instance;
    }
}
