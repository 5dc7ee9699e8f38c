/*
 * Addition-type queue node that opens the first-unlock card scene for one actor ID and closes that
 * scene when quit. The quit delegate is optional and is passed on to the scene as given, possibly
 * null, while the node's own quit hooks stay empty.
 */
using System;

public class WCGGUIAddQueueCardFirstUnlockNode : WCGUIQueueBaseNode {
    /// <summary>
    /// _onQuitDelegate defaults to null, so callers with no follow-up can omit it.
    /// </summary>
    public WCGGUIAddQueueCardFirstUnlockNode(long _actorId, Action _onQuitDelegate = null) : base(EWCGUIQueueStageType.NONE, EWCGUIQueueNodeType.ADDITION) {
        _m_lActorId = _actorId;
        _m_acQuit = _onQuitDelegate;
    }

    private long _m_lActorId;
    private Action _m_acQuit;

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
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCardFirstUnlock>.instance.EnterScene(_m_lActorId, _m_acQuit);
    }

    public override void QuitNode() {
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCardFirstUnlock>.instance.quitScene();
    }

    public override void onRollBackQuit() {
    }

    public override void onCloseQuit() {
    }

    public override WCGUIQueueBaseNode makeParentNode() {
        return WCGGUIWndQueueMainNode.instance;
    }
}
