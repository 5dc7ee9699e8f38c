/// <summary>
/// Main-stage node that opens the settings view; it can be rolled back and enters the previous node afterwards.
/// </summary>
public class WCGGUIWndQueueSettingsNode : WCGUIQueueBaseNode {
    /// <summary>
    /// Stage MAIN with node type MAIN; it can be rolled back, is not auto-removed, and asks for the
    /// last node to be entered.
    /// </summary>
    public WCGGUIWndQueueSettingsNode() : base(EWCGUIQueueStageType.MAIN, EWCGUIQueueNodeType.MAIN) {
    }

    public override bool IsCanRollBackQuit {
        get {
            return true;
        }
    }

    public override bool NeedAutoRemove {
        get {
            return false;
        }
    }

    public override bool NeedEnterLastNode {
        get {
            return true;
        }
    }

    /// <summary>
    /// Always enabled, unlike the match confirmation node, whose flag follows the server state.
    /// </summary>
    public override bool isEnable {
        get {
            return true;
        }
    }

    /// <summary>
    /// The stage is entered first and the switch to the SETTINGS view is only registered as an init
    /// delegate. The view change therefore waits on the main stage's initialisation rather than
    /// running here.
    /// </summary>
    public override void EnterNode() {
        WCGGStageMain.instance.enterStage();
        WCGGStageMain.instance.regInitDelegate(delegate() {
            _ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterView(EWCGUIViewType.SETTINGS);
        });
    }

    /// <summary>
    /// Quitting does nothing; leaving settings is left to the main scene.
    /// </summary>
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
