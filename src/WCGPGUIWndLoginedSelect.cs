/*
 * Shows the account currently chosen, with buttons to pick another account, log in with it, or
 * switch to typing credentials. While the window is shown, it listens to the account grid's
 * selection event, and each picked name replaces the label text. Hiding the window removes that
 * handler. Login looks the account up by the label's text, so the label decides which account is
 * used.
 */
using UnityEngine;


using GarvaFen;

public class WCGPGUIWndLoginedSelect : _ATALBasicUIWnd<WCGPGUIMonoLoginedSelect>
{
    private static WCGPGUIWndLoginedSelect   _g_instance  = new WCGPGUIWndLoginedSelect();
    
    protected WCGPGUIWndLoginedSelect() : base(EALUIWndLayer.NORMAL)
    {    
    }
    
    public static WCGPGUIWndLoginedSelect instance {get {
        if (_g_instance == null)
        {
            _g_instance = new WCGPGUIWndLoginedSelect();
        }
        return _g_instance;
    }}

    //---------------------------------------------------------------------------
    //-------------------------------- 操作 -----------------------------------------
    protected override string _monoAssetPath { get{ return WCGPGUIMonoLoginedSelect.assetPath; } }
    protected override string _monoObjName  { get{ return WCGPGUIMonoLoginedSelect.objName; } }

    protected override ALResourceCore _resourceCore { get {return WCGPlatResCore.instance;} }

    private void OnAcountChanged(string newName)
    {
        ALUGUICommon.setLabelTxt(wnd.txtSelectAcount, newName);
    }

    protected override void _onShowWnd()
    {
        // Subscribing on every show and unsubscribing on every hide keeps one handler attached
        // while the window is visible. The label is then filled from the account manager's current
        // user, so it is correct before any selection arrives.
        WCGPGUIWndAcountGrid.instance.onSelectAccount += OnAcountChanged;
        ALUGUICommon.setLabelTxt(wnd.txtSelectAcount, WCGSingleton<WCGAccountMgr>.instance.User);
    }

    protected override void _onHideWnd(){
        WCGPGUIWndAcountGrid.instance.onSelectAccount -= OnAcountChanged;
    }

    protected override void _onReset(){}
    protected override void _onDiscard(){}

    protected override void _onWndInitDone() 
    {
        ALUGUICommon.combineBtnClick(wnd.btnSelect, _onClickSelectBtn);
        ALUGUICommon.combineBtnClick(wnd.btnLogin, _onClickLoginBtn);
        ALUGUICommon.combineBtnClick(wnd.btnOther, _onClickOtherBtn);
    } 

    /// <summary>
    /// Only opens the account grid scene; the picked name comes back through OnAcountChanged.
    /// </summary>
    private void _onClickSelectBtn(GameObject _go)
    {
        WCGSingleton<WCGPUIAddSceneAccountGrid>.instance.enterScene();
    }

    private void _onClickLoginBtn(GameObject _go)
    {
        if (wnd.btnLogin == null
            || wnd.btnSelect == null
            || wnd.txtSelectAcount == null)
        {
            return;
        }

        // The lookup key is whatever text the label holds, either the current user set on show or
        // a name picked in the grid. A name with no account info gives null, and the user gets a
        // message instead of a login.
        WCGAccountInfo _info = WCGSingleton<WCGAccountMgr>.instance.getAccountInfo(wnd.txtSelectAcount.text);
        if (_info == null)
        {
            WCGPMesMgr.instance.showOneBtnMes("User data invalid", "Confirm", null);
            return;
        }

        WCGPStageLogin.instance.loginLS(_info);
    }
    
    private void _onClickOtherBtn(GameObject _go)
    {
        // Switches the login scene to its input-account view.
        _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.enterView(UEWCGUISceneLoginViewEnum.INPUT_ACCOUNT);
    }
}
