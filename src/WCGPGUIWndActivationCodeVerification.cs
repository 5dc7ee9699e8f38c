/*
 * Runs the activation-code window as one shared instance on the top layer. Init wires the confirm
 * button once the window object exists, and each show hides the error marker. The confirm handler
 * sends the typed text as a serial-code request through the login client listener. showCodeError
 * reveals the marker and empties the input, and the marker stays visible until the window is shown
 * again.
 */
using UnityEngine;
using GarvaFen;

/// <summary>
/// Activation code entry: the confirm button sends the typed code to the login server; a wrong code
/// marks the entry and clears it for another try.
/// </summary>
public class WCGPGUIWndActivationCodeVerification : _ATALBasicUIWnd<WCGPGUIMonoActivationCodeVerification>
{
    private static WCGPGUIWndActivationCodeVerification _g_instance = new WCGPGUIWndActivationCodeVerification();

    protected WCGPGUIWndActivationCodeVerification() : base(EALUIWndLayer.TOP)
    {
    }

    public static WCGPGUIWndActivationCodeVerification instance
    {
        get
        {
            // The field is already set when the type loads, so this branch only runs if it has
            // been cleared; it then makes a fresh window.
            if (_g_instance == null)
            {
                _g_instance = new WCGPGUIWndActivationCodeVerification();
            }
            return _g_instance;
        }
    }

    protected override string _monoAssetPath { get { return WCGPGUIMonoActivationCodeVerification.assetPath; } }
    protected override string _monoObjName { get { return WCGPGUIMonoActivationCodeVerification.objName; } }
    protected override ALResourceCore _resourceCore { get { return WCGPlatResCore.instance; } }

    protected override void _onShowWnd()
    {
        ALUGUICommon.setGameObjEnable(wnd.goCodeError, false);
    }
    protected override void _onHideWnd() { }
    protected override void _onReset() { }
    protected override void _onDiscard() { }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
        ALUGUICommon.combineBtnClick(wnd.btnConfirm, _onClickConfirmBtn);
    }

    /// <summary>
    /// 激活码错误
    /// </summary>
    public void showCodeError()
    {
        if (null == wnd)
        {
            return;
        }
        ALUGUICommon.setGameObjEnable(wnd.goCodeError, true);
        if (null != wnd.inputCode)
        {
            wnd.inputCode.text = string.Empty;
        }
    }

    private void _onClickConfirmBtn(GameObject _go)
    {
        // Missing or empty input sends nothing and gives no feedback, and the error marker is left
        // as it was.
        if (null == wnd.inputCode || string.IsNullOrEmpty(wnd.inputCode.text))
        {
            return;
        }
        WCGLSClientListener.instance.sendMesByLog(WCGLSWriter_001_LoginOp.make_001_006_ReqEnterSNCode(wnd.inputCode.text));
    }
}
