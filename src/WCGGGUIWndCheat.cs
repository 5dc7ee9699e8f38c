/*
 * Runs a GM command console window as a singleton on the ADDITION layer. Once initialized, its
 * send, close, help and clear buttons are wired to WCGCheatMgr or to quitting the
 * WCGGGUIAddSceneCheat scene. While shown it listens for console log changes, copying the
 * manager's log text into the label, and for the Enter key, which sends just like the button.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;
public class WCGGGUIWndCheat : _ATALBasicUIWnd<WCGGGUIMonoCheat>
{
    private static WCGGGUIWndCheat _g_instance = new WCGGGUIWndCheat();

    protected WCGGGUIWndCheat() : base (EALUIWndLayer.ADDITION)
    {

    }

    public static WCGGGUIWndCheat instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUIWndCheat();
            }
            return _g_instance;
        }
    }

    protected override string _monoAssetPath
    {
        get
        {
            return WCGGGUIMonoCheat.assetPath;
        }
    }

    protected override string _monoObjName
    {
        get
        {
            return WCGGGUIMonoCheat.objName;
        }
    }

    protected override ALResourceCore _resourceCore
    {
        get
        {
            return WCGGameResCore.instance;
        }
    }


    protected override void _onShowWnd()
    {
        // Both handlers are unregistered in _onHideWnd, so the log stops refreshing and Enter
        // stops sending while the window is hidden.
        WinMsg.RegisterMsg(WinMsgType.GEM_COMMAND_CONSOLE_LOG_CHANGE, _onReqGemCommand);
        WinMsg.RegisterMsg(WinMsgType.GET_KEY_DOWN_ENTER, _onGetKeyCodeEnter);
    }

    protected override void _onHideWnd()
    {
        WinMsg.UnregisterMsg(WinMsgType.GEM_COMMAND_CONSOLE_LOG_CHANGE, _onReqGemCommand);
        WinMsg.UnregisterMsg(WinMsgType.GET_KEY_DOWN_ENTER, _onGetKeyCodeEnter);
    }

    protected override void _onReset()
    {

    }

    protected override void _onDiscard()
    {

    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        ALUGUICommon.combineBtnClick(wnd.btnSend, _onClickSendBtn);
        ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickCloseBtn);
        ALUGUICommon.combineBtnClick(wnd.btnHelp, _onClickHelpBtn);
        ALUGUICommon.combineBtnClick(wnd.btnClear, _onClickClearBtn);
    }

    #region func
    private void _onClickSendBtn(GameObject _go)
    {
        // Any missing control logs an error and blocks sending, including the log label that this
        // method does not read.
        if (wnd.btnSend == null || wnd.inputCommond == null || wnd.txtConsoleLog == null)
        {
            Debug.LogError("控件有问题");
            return;
        }        

        WCGSingleton<WCGCheatMgr>.instance.dealCheat(wnd.inputCommond.text);
    }

    private void _onClickCloseBtn(GameObject _go)
    {        
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCheat>.instance.quitScene();
    }

    private void _onClickHelpBtn(GameObject _go)
    {
        // Help goes straight to reqGmCommand with a fixed command text rather than through
        // dealCheat.
        WCGSingleton<WCGCheatMgr>.instance.reqGmCommand("\\help");
    }

    private void _onClickClearBtn(GameObject _go)
    {
        WCGSingleton<WCGCheatMgr>.instance.clearLog();
    }

    private void _onReqGemCommand(params object[] _objs)
    {
        // The manager's whole log string replaces the label text on each change.
        string _info = WCGSingleton<WCGCheatMgr>.instance.getConsoleLogString();
        ALUGUICommon.setLabelTxt(wnd.txtConsoleLog, _info);
    }

    private void _onGetKeyCodeEnter(params object[] _objs)
    {
        // Passing null works because _onClickSendBtn never reads its GameObject argument.
        _onClickSendBtn(null);
    }

    #endregion
}
