/// <summary>
/// Battle-stage node of the battle settlement scene, added once the battle end and its result are both in.
/// </summary>
public class WCGGUISceneQueueBattleSettlementNode : WCGUIQueueBaseNode {
    public WCGGUISceneQueueBattleSettlementNode() : base(EWCGUIQueueStageType.BATTLE, EWCGUIQueueNodeType.MAIN) {
    }

    public override bool IsCanRollBackQuit {
        get {
            return false;
        }
    }

    public override bool NeedAutoRemove {
        get {
            return false;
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
        _ATWCGBasicUIScene<WCGGGUISceneBattleSettlement>.instance.enterScene();
    }

    public override void QuitNode() {

    }

    public override void onRollBackQuit() {
    }

    public override void onCloseQuit() {
    }

    public override WCGUIQueueBaseNode makeParentNode() {
        return WCGGUIWndQueueMainNode.instance;
    }
}
