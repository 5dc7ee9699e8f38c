/*
 * Drives the user name and password login form, wiring the enter, register and back buttons once
 * the window's object is initialised. Enter and register make the same checks: the controls must
 * exist and neither field may be empty. The first failed check shows a one-button message and
 * stops. Only an enter click that passes every check hands the credentials to the login stage.
 * Back switches the login scene to its account selection view.
 */
using UnityEngine;


using GarvaFen;

public class WCGPGUIWndLogin : _ATALBasicUIWnd<WCGPGUIMonoLogin>
{
    /// <summary>
    /// Created when the class loads; the instance getter recreates it only if the field becomes
    /// null.
    /// </summary>
    private static WCGPGUIWndLogin   _g_instance  = new WCGPGUIWndLogin();
    
    protected WCGPGUIWndLogin() : base(EALUIWndLayer.NORMAL)
    {    
    }
    
    public static WCGPGUIWndLogin instance {get {
        if (_g_instance == null)
        {
            _g_instance = new WCGPGUIWndLogin();
        }
        return _g_instance;
    }}
    
    
    //---------------------------------------------------------------------------
    //-------------------------------- 操作 -----------------------------------------
    
    protected override string _monoAssetPath { get{ return WCGPGUIMonoLogin.assetPath; } }
    protected override string _monoObjName  { get{ return WCGPGUIMonoLogin.objName; } }

    
    protected override ALResourceCore _resourceCore { get {return WCGPlatResCore.instance;} }
    
    protected override void _onShowWnd(){}
    protected override void _onHideWnd(){}
    protected override void _onReset(){}
    protected override void _onDiscard(){}

    /// <summary>
    /// Buttons are bound here rather than in the constructor, because wnd and its controls are used
    /// only once the window object is ready.
    /// </summary>
    protected override void _onWndInitDone() 
    {
        ALUGUICommon.combineBtnClick(wnd.enterBtn, _onClickEnterBtn);
        ALUGUICommon.combineBtnClick(wnd.registerBtn, _onClickRegisterBtn);
        ALUGUICommon.combineBtnClick(wnd.backBtn, _onClickBackBtn);
        
    }
    
    protected void _onClickEnterBtn(GameObject _go)
    {
        // A missing control only logs an error, and the click is ignored.
        if (wnd.enterBtn == null ||
            wnd.userName == null ||
            wnd.passWord == null)
        {
            UnityEngine.Debug.LogError("控件有问题");
            return;
        }
        
        // The user name is checked before the password, so when both are empty the user sees only
        // the user name prompt.
        if (string.IsNullOrEmpty(wnd.userName.text))
        {
            WCGPMesMgr.instance.showOneBtnMes("Please enter your username", "Confirm", null);
            return;
        }
        
        if (string.IsNullOrEmpty(wnd.passWord.text))
        {
            WCGPMesMgr.instance.showOneBtnMes("Please enter your password", "Confirm", null);
            return;
        }
        
        // Sends the field text as typed, with an empty string as the third argument, and leaves
        // the rest of the login to the login stage.
        WCGPStageLogin.instance.loginLS(wnd.userName.text, wnd.passWord.text, string.Empty);
    }
    
    protected void _onClickRegisterBtn(GameObject _go)
    {
        if (wnd.registerBtn == null
            || wnd.userName == null
            || wnd.passWord == null)
        {
            UnityEngine.Debug.LogError("控件有问题");
            return;
        }
        
        if (string.IsNullOrEmpty(wnd.userName.text))
        {
            WCGPMesMgr.instance.showOneBtnMes("Please enter your username", "Confirm", null);
            return;
        }
        
        if (string.IsNullOrEmpty(wnd.passWord.text))
        {
            WCGPMesMgr.instance.showOneBtnMes("Please enter your password", "Confirm", null);
            return;
        }
        
        UnityEngine.Debug.LogError("发送注册协议");
        
    }
    
    /// <summary>
    /// Only changes the login scene's view; the typed user name and password are left in their
    /// fields.
    /// </summary>
    protected void _onClickBackBtn(GameObject _go)
    {
        _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.enterView(UEWCGUISceneLoginViewEnum.ACCOUNT_SELECT);
    }
}
