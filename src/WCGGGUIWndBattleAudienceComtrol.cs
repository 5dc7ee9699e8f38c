/// <summary>
/// Shows the audience control window and wires its return button to a confirmation dialog whose
/// confirm action sends an exit-observation request to the server. While the window is shown it
/// listens for the replay manager's control-change event: it subscribes and refreshes in _onShowWnd
/// and unsubscribes in _onHideWnd.
/// </summary>
public class WCGGGUIWndBattleAudienceComtrol : _AWCGGGUIBasicWnd<WCGGGUIMonoBattleAudienceControl> {
    private static WCGGGUIWndBattleAudienceComtrol _g_instance;
    public WCGGGUIWndBattleAudienceComtrol() : base(GarvaFen.EALUIWndLayer.NORMAL) {
    }

    public static WCGGGUIWndBattleAudienceComtrol instance {
        get {
            if (_g_instance == null) {
                _g_instance = new WCGGGUIWndBattleAudienceComtrol();
            }
            return _g_instance;
        }
    }

    protected override string _monoAssetPath {
        get {
            return WCGGGUIMonoBattleAudienceControl.assetPath;
        }
    }

    protected override string _monoObjName {
        get {
            return WCGGGUIMonoBattleAudienceControl.objName;
        }
    }

    protected override GarvaFen.ALResourceCore _resourceCore {
        get {
            return WCGGameResCore.instance;
        }
    }
    

    protected override void _onDiscard() {
        
    }

    protected override void _onReset() {
       
    }

    protected override void _onShowWnd() {
        // The subscription is tied to showing and hiding the window, so a hidden window does not
        // receive control changes; every show adds one subscription and every hide removes one.
        WCGSingleton<WCGGGUIBattleReplayOpMgr>.instance.onBattleReplayControlChg += _onBattleReplayControlChg;
        _refreshWnd();
    }

    protected override void _onHideWnd() {
        WCGSingleton<WCGGGUIBattleReplayOpMgr>.instance.onBattleReplayControlChg -= _onBattleReplayControlChg;
    }

    protected override void _onWndInitDone() {
        if (wnd == null) {
            return;
        }
        // The button is bound once, at init, because _onWndInitDone runs only after the window's
        // mono exists.
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnReturn, _onClickReturnButton);
    }

    private void _refreshWnd() {
        if (wnd == null || isShow == false) {
            return;
        }
    }

    private void _onClickReturnButton(UnityEngine.GameObject _go) {
        // The cancel action is null, so cancelling only closes the dialog; the exit request is
        // sent only from the confirm callback.
        WCGPMesMgr.instance.showTwoBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*is_confirm_return_audience"), WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*cancel"), null, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*confirm"), () => {
            WCGGSClientListener.sendMsgByLog(WCGGSWriter_008_CustomGameOp.make_008_017_ReqExitOb());
        });
    }


    private void _onClickFastFowardButton(UnityEngine.GameObject _go) {

    }

    private void _onBattleReplayControlChg() {
    }
}
