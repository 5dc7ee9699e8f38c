/// <summary>
/// Reward step of the battle settlement scene; closing the reward window returns to the main scene.
/// </summary>
public class WCGGGUIWndQueueBattleSettlementRewardNode : WCGUIQueueBaseNode {
    /// <summary>
    /// Same BATTLE and ADDITION pair as the grade node, and likewise neither rollbackable nor
    /// auto-removed.
    /// </summary>
    public WCGGGUIWndQueueBattleSettlementRewardNode() : base(EWCGUIQueueStageType.BATTLE, EWCGUIQueueNodeType.ADDITION) {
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
        // Both the show and the registration of the settlement scene's ReturnToMain as a hide
        // delegate sit inside the load callback. Neither runs until loading calls back, and
        // showing always comes before the registration.
        WCGGGUIWndBattleSettlementReward.instance.load(delegate() {
            WCGGGUIWndBattleSettlementReward.instance.showWnd();
            WCGGGUIWndBattleSettlementReward.instance.regDelegateOnWndHide(_ATWCGBasicUIScene<WCGGGUISceneBattleSettlement>.instance.ReturnToMain);
        });
    }

    /// <summary>
    /// Only hides the window; the callbacks below add nothing on rollback or close.
    /// </summary>
    public override void QuitNode() {
        WCGGGUIWndBattleSettlementReward.instance.hideWnd();
    }

    public override void onRollBackQuit() {
    }

    public override void onCloseQuit() {
    }

    public override WCGUIQueueBaseNode makeParentNode() {
        return WCGGUIWndQueueMainNode.instance;
    }
}
