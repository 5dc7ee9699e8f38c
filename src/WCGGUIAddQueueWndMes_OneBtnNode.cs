/// <summary>
/// One-button message dialog in the UI queue. The press first closes this node and then runs the
/// delegate; back closes the dialog without running it.
/// </summary>
public class WCGGUIAddQueueWndMes_OneBtnNode : WCGUIQueueBaseNode {
    public WCGGUIAddQueueWndMes_OneBtnNode(string _mes, string _btnTxt, System.Action _clickDelegate)
        : base(EWCGUIQueueStageType.NONE, EWCGUIQueueNodeType.ADDITION) {
        _m_sMes = _mes;
        _m_sBtnTxt = _btnTxt;
        _m_dClickDelegate = _clickDelegate;
    }

    private string _m_sMes;
    private string _m_sBtnTxt;
    private System.Action _m_dClickDelegate;
    /// <summary>
    /// Set once the button was pressed; the dialog then closes itself.
    /// </summary>
    private bool _m_bBtnClicked = false;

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
        _m_bBtnClicked = false;
        WCGPMesMgr.instance.showOneBtnMes(_m_sMes, _m_sBtnTxt, _onClickBtn);
    }

    public override void QuitNode() {
        if (_m_bBtnClicked) {
            return;
        }
        WCGSingleton<WCGPGUIWndMes_OneBtn>.instance.discard();
        WCGPMesMgr.instance.setMesShowDone();
        WCGPMesMgr.instance.tryPopAndShowNotice();
    }

    public override void onRollBackQuit() {
    }

    public override void onCloseQuit() {
    }

    public override WCGUIQueueBaseNode makeParentNode() {
        return WCGGUIWndQueueMainNode.instance;
    }

    private void _onClickBtn() {
        _m_bBtnClicked = true;
        WCGSingleton<WCGGUIQueueMgr>.instance.forceCloseLastNode(this);
        if (null != _m_dClickDelegate) {
            _m_dClickDelegate();
        }
    }
}
