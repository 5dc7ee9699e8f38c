/*
 * Two-button message box on the NOTICE layer, opened by the message queue in WCGPMesMgr.
 * loadAndShowWnd stores the texts and callbacks, then loads the asset and shows it. _onWndInitDone
 * writes the texts and binds both buttons. A click runs that button's callback, clears both
 * callbacks and discards the window. It then tells the message manager that the current message is
 * done and asks it to show the next queued one.
 */
using UnityEngine;
using GarvaFen;

public class WCGPGUIWndMes_TwoBtn : _ATALBasicUIWnd<WCGPGUIMonoMesItem_TwoBtn>
{
    public WCGPGUIWndMes_TwoBtn()
        : base(EALUIWndLayer.NOTICE)
    {

    }

    /// <summary>
    /// The texts and callbacks are stored before load(showWnd), so they are in place whenever
    /// _onWndInitDone reads them.
    /// </summary>
    public void loadAndShowWnd(string _mes,
                               string _leftBtnTxt, System.Action _clickLeftBtnDelegate,
                               string _rightBtnTxt, System.Action _clickRightBtnDelegate)
    {
        _m_sMes = _mes;
        _m_sLeftBtnTxt = _leftBtnTxt;
        _m_sRightBtnTxt = _rightBtnTxt;
        _m_dLeftBtnDelegate = _clickLeftBtnDelegate;
        _m_dRightBtnDelegate = _clickRightBtnDelegate;
        load(showWnd);
    }

    protected override string _monoAssetPath
    {
        get { return WCGPGUIMonoMesItem_TwoBtn.assetPath; }
    }

    protected override string _monoObjName
    {
        get { return WCGPGUIMonoMesItem_TwoBtn.objName; }
    }

    protected override ALResourceCore _resourceCore
    {
        get { return WCGPlatResCore.instance; }
    }

    protected override void _onShowWnd()
    {
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
        // Clearing the callbacks drops references to caller code, so a reset window cannot fire a
        // stale action.
        _m_dLeftBtnDelegate = null;
        _m_dRightBtnDelegate = null;
    }

    protected override void _onDiscard()
    {
        _m_dLeftBtnDelegate = null;
        _m_dRightBtnDelegate = null;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        ALUGUICommon.setLabelTxt(wnd.textLabel, _m_sMes);
        ALUGUICommon.setLabelTxt(wnd.leftBtnTxt, _m_sLeftBtnTxt);
        ALUGUICommon.setLabelTxt(wnd.rightBtnTxt, _m_sRightBtnTxt);

        ALUGUICommon.combineBtnClick(wnd.leftBtn, _clickLeftBtn);
        ALUGUICommon.combineBtnClick(wnd.rightBtn, _clickRightBtn);
    }

    protected void _clickLeftBtn(GameObject _go)
    {
        if (null != _m_dLeftBtnDelegate)
        {
            _m_dLeftBtnDelegate();
        }

        // Callbacks are cleared after the call, and the window is discarded before the manager is
        // notified, so the next message starts with this box gone.
        _m_dLeftBtnDelegate = null;
        _m_dRightBtnDelegate = null;
        discard();

        // setMesShowDone must come before tryPopAndShowNotice; otherwise the showing flag still
        // blocks the queue and no further message appears.
        WCGPMesMgr.instance.setMesShowDone();

        WCGPMesMgr.instance.tryPopAndShowNotice();
    }

    protected void _clickRightBtn(GameObject _go)
    {
        if (null != _m_dRightBtnDelegate)
        {
            _m_dRightBtnDelegate();
        }

        _m_dLeftBtnDelegate = null;
        _m_dRightBtnDelegate = null;
        discard();

        WCGPMesMgr.instance.setMesShowDone();

        WCGPMesMgr.instance.tryPopAndShowNotice();
    }

    protected string _m_sMes;

    protected string _m_sLeftBtnTxt;
    protected System.Action _m_dLeftBtnDelegate;

    protected string _m_sRightBtnTxt;
    protected System.Action _m_dRightBtnDelegate;
}
