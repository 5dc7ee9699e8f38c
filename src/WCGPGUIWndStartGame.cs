/*
 * Start-screen window whose only behaviour is binding four buttons once its prefab is ready. Each
 * click writes a fixed message through Debug.LogError. The show, hide, reset and discard hooks are
 * empty, so the window keeps no state of its own.
 */
using UnityEngine;
using GarvaFen;

public class WCGPGUIWndStartGame : _ATALBasicUIWnd<WCGPGUIMonoStartGame> {
    /// <summary>
    /// The constructor is protected, so instances come only from the static field and the instance
    /// getter.
    /// </summary>
    protected WCGPGUIWndStartGame() : base(EALUIWndLayer.NORMAL) {
        
    }
    static private WCGPGUIWndStartGame  _g_instance = new WCGPGUIWndStartGame();
    static public WCGPGUIWndStartGame instance {
        get {
            if(_g_instance == null) {
                _g_instance = new WCGPGUIWndStartGame();
            }
            return _g_instance;
        }
    }
    protected override string _monoAssetPath {
        get {
            return WCGPGUIMonoStartGame.assetPath;
        }
    }
    protected override string _monoObjName {
        get {
            return WCGPGUIMonoStartGame.objName;
        }
    }
    protected override ALResourceCore _resourceCore {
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
    /// <summary>
    /// Assumes wnd and its four buttons are set when this runs.
    /// </summary>
    protected override void _onWndInitDone() {
        ALUGUICommon.combineBtnClick(wnd.btnStart, _onClickStartBtn);
        ALUGUICommon.combineBtnClick(wnd.btnChange, _onClickChangeBtn);
        ALUGUICommon.combineBtnClick(wnd.btnNotice, _onClickNoticeBtn);
        ALUGUICommon.combineBtnClick(wnd.btnRight, _onClickRightBtn);
    }

    private void _onClickStartBtn(GameObject _go) {
        Debug.LogError("开始游戏按钮");
    }

    private void _onClickChangeBtn(GameObject _go) {
        Debug.LogError("切换账号按钮");
    }

    private void _onClickNoticeBtn(GameObject _go) {
        Debug.LogError("公告按钮");
    }

    private void _onClickRightBtn(GameObject _go) {
        Debug.LogError("版权协议");
    }
}
