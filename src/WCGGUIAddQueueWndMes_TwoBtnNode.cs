/// <summary>
/// Two-button message dialog in the UI queue. A button press first closes this node and then runs
/// that button's delegate, so a delegate that rolls the queue back acts on the node beneath; back
/// closes the dialog and runs neither delegate.
/// </summary>
public class WCGGUIAddQueueWndMes_TwoBtnNode : WCGUIQueueBaseNode {
    public WCGGUIAddQueueWndMes_TwoBtnNode(string _mes,
                                           string _leftBtnTxt, System.Action _clickLeftBtnDelegate,
                                           string _rightBtnTxt, System.Action _clickRightBtnDelegate)
        : base(EWCGUIQueueStageType.NONE, EWCGUIQueueNodeType.ADDITION) {
        _m_sMes = _mes;
        _m_sLeftBtnTxt = _leftBtnTxt;
        _m_dLeftBtnDelegate = _clickLeftBtnDelegate;
        _m_sRightBtnTxt = _rightBtnTxt;
        _m_dRightBtnDelegate = _clickRightBtnDelegate;
    }

    private string _m_sMes;
    private string _m_sLeftBtnTxt;
    private System.Action _m_dLeftBtnDelegate;
    private string _m_sRightBtnTxt;
    private System.Action _m_dRightBtnDelegate;
    /// <summary>
    /// Set once a button of the dialog was pressed; the dialog then closes itself.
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
        WCGPMesMgr.instance.showTwoBtnMes(_m_sMes, _m_sLeftBtnTxt, _onClickLeftBtn, _m_sRightBtnTxt, _onClickRightBtn);
    }

    /// <summary>
    /// Closed without a press (back, or the stage leaving): the dialog is dropped and the message
    /// manager moves on to its next message.
    /// </summary>
    public override void QuitNode() {
        if (_m_bBtnClicked) {
            return;
        }
        WCGSingleton<WCGPGUIWndMes_TwoBtn>.instance.discard();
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

    private void _onClickLeftBtn() {
        _m_bBtnClicked = true;
        WCGSingleton<WCGGUIQueueMgr>.instance.forceCloseLastNode(this);
        if (null != _m_dLeftBtnDelegate) {
            _m_dLeftBtnDelegate();
        }
    }

    private void _onClickRightBtn() {
        _m_bBtnClicked = true;
        WCGSingleton<WCGGUIQueueMgr>.instance.forceCloseLastNode(this);
        if (null != _m_dRightBtnDelegate) {
            _m_dRightBtnDelegate();
        }
    }
}
