/*
 * Entry window for casual matches. The fight button rolls the UI queue back as if Esc were pressed
 * and hands the main scene a delegate that sends the join-casual-match request with the argument
 * 101. The close button only performs the same rollback.
 */
using UnityEngine;

//==============================
/*Class: WCGGGUIWndCasual  

 * Desc: 好友匹配角色选择入口
 * */
//==============================
public class WCGGGUIWndCasual : _AWCGGGUIBasicWnd<WCGGGUIMonoCasual> {
    /// <summary>
    /// The instance is created eagerly; the instance getter rebuilds it only if this field becomes
    /// null.
    /// </summary>
    private static WCGGGUIWndCasual _g_instance = new WCGGGUIWndCasual();

    /// <summary>
    /// Unlike the ready-check window, this window sits on the normal layer.
    /// </summary>
    protected WCGGGUIWndCasual() : base(GarvaFen.EALUIWndLayer.NORMAL) {

    }
    // ================================
    #region func-get/set
    public static WCGGGUIWndCasual instance {
        get {
            if(_g_instance == null) {
                _g_instance = new WCGGGUIWndCasual();
            }
            return _g_instance;
        }
    }

    #endregion

    #region func-override
    protected override string _monoAssetPath {
        get {
            return WCGGGUIMonoCasual.assetPath;
        }
    }
    protected override string _monoObjName {
        get {
            return WCGGGUIMonoCasual.objName;
        }
    }
    protected override GarvaFen.ALResourceCore _resourceCore {
        get {
            return WCGGameResCore.instance;
        }
    }

    protected override void _onShowWnd() {

    }
    protected override void _onHideWnd() {

    }
    protected override void _onReset() {
    }
    protected override void _onDiscard() {
    }
    protected override void _onWndInitDone() {
        if(null == wnd) {
            return;
        }
        // Both buttons are bound once, when the window finishes initializing.
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnFight, _onClickFight);
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickClose);
    }
    #endregion

    #region func-delegate
    private void _onClickFight(GameObject _go) {
        // The rollback runs first, so this window is closed before the match request is arranged.
        WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
        // The request is not sent here; it is wrapped in a delegate and handed to the main scene's
        // regInitDelegate.
        _ATWCGBasicUIScene<WCGGUISceneMain>.instance.regInitDelegate(() => {
			WCGGSClientListener.sendMsgByLog(WCGGSWriter_017_CasualOp.make_006_ReqJoinCasualMatch(101));
        });
    }
    private void _onClickClose(GameObject _go) {
        WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
    }
    #endregion
}
