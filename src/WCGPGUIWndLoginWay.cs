/*
 * Shows the choice of login methods and binds its three buttons once the window is initialised.
 * The account button is the one that moves the flow forward. It hides this window and shows the
 * shared user name and password window, whose own button handlers take over from there.
 */
using UnityEngine;


using GarvaFen;

public class WCGPGUIWndLoginWay : _ATALBasicUIWnd<WCGPGUIMonoLoginWay>
{
    /// <summary>
    /// Created when the class loads; the instance getter recreates it only if the field becomes
    /// null.
    /// </summary>
    private static WCGPGUIWndLoginWay   _g_instance  = new WCGPGUIWndLoginWay();
    
    protected WCGPGUIWndLoginWay() : base(EALUIWndLayer.NORMAL)
    {    
    }
    
    public static WCGPGUIWndLoginWay instance {get {
        if (_g_instance == null)
        {
            _g_instance = new WCGPGUIWndLoginWay();
        }
        return _g_instance;
    }}
    
    
    //---------------------------------------------------------------------------
    //-------------------------------- 操作 -----------------------------------------
    protected override string _monoAssetPath { get{ return WCGPGUIMonoLoginWay.assetPath; } }
    protected override string _monoObjName  { get{ return WCGPGUIMonoLoginWay.objName; } }
    protected override ALResourceCore _resourceCore { get {return WCGPlatResCore.instance;} }
    
    protected override void _onShowWnd(){}
    protected override void _onHideWnd(){}
    protected override void _onReset(){}
    protected override void _onDiscard(){}

    protected override void _onWndInitDone() 
    {
        ALUGUICommon.combineBtnClick(wnd.btnVisitor, _onClickButtonVisiter);
        ALUGUICommon.combineBtnClick(wnd.btnMJAccount, _onClickButtonMJAccount);
        ALUGUICommon.combineBtnClick(wnd.btnMoreWay, _onClickButtonMoreWay); 
    }

    private void _onClickButtonVisiter(GameObject _go)
    {
        // 游客登录按钮
        UnityEngine.Debug.LogError("游客登录.......");
    }

    private void _onClickButtonMJAccount(GameObject _go)
    {
        // 梦加账号登录按钮
        UnityEngine.Debug.LogError("梦加账号登录.......");
        // This window is hidden before the login form is shown, so the user moves from the method
        // choice straight to the form.
        hideWnd();
        WCGPGUIWndLogin.instance.showWnd();
    }

    private void _onClickButtonMoreWay(GameObject _go)
    {
        // 更多登录方式按钮
        UnityEngine.Debug.LogError("更多登录方式.......");
    }
}
