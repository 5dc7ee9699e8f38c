/*
 * Singleton window on the ADDITION layer listing the login platforms a guest account can bind to.
 * _onWndInitDone wraps the view's bindGrid and wires the back button, which quits the SDK addition
 * scene. Each time the window is shown it re-shows the grid and rebuilds its items from the SDK
 * data manager.
 */
using GarvaFen;

using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIWndSDKBind : _ATALBasicUIWnd<WCGGGUIMonoSDKBind>
{
//----------------------单利------------------------------------------------------------------------
    public static WCGGGUIWndSDKBind instance
    { get { if (_g_instance == null) { _g_instance = new WCGGGUIWndSDKBind(); } return _g_instance; } }
    private static WCGGGUIWndSDKBind _g_instance = new WCGGGUIWndSDKBind();

    public WCGGGUIWndSDKBind() : base(EALUIWndLayer.ADDITION) {}
    
//----------------------字段------------------------------------------------------------------------
    private WCGGGUIWndSDKBindGrid               _m_wSDKBindGrid                             = null;

  
//----------------------接口---------------------------------------------------------------------
    protected override string _monoAssetPath
    {
        get
        {
            return WCGGGUIMonoSDKBind.assetPath;
        }
    }
    protected override string _monoObjName
    {
        get
        {
            return WCGGGUIMonoSDKBind.objName;
        }
    }
    protected override ALResourceCore _resourceCore
    {
        get
        {
            return WCGGameResCore.instance;
        }
    }

    protected override void _onDiscard()
    {
        if (_m_wSDKBindGrid != null)
        {
            _m_wSDKBindGrid.discard();
        }
        _m_wSDKBindGrid             = null;
    }
    protected override void _onHideWnd()
    {
    }
    /// <summary>
    /// The grid is reset but kept, so the next show reuses it.
    /// </summary>
    protected override void _onReset()
    {
        if (_m_wSDKBindGrid != null)
        {
            _m_wSDKBindGrid.resetWnd();
        }
    }
    /// <summary>
    /// The grid is rebuilt on every show, so the list follows the current platform data.
    /// </summary>
    protected override void _onShowWnd()
    {
        if (_m_wSDKBindGrid != null)
        {
            _m_wSDKBindGrid.showWnd();
        }

        // This call is outside the null check above, so it needs _onWndInitDone to have created
        // the grid.
        _m_wSDKBindGrid.refreshSDKLoginGrid();
    }
    protected override void _onWndInitDone()
    {
        if (null == this.wnd)
        {
            return;
        }

        _m_wSDKBindGrid             = new WCGGGUIWndSDKBindGrid(wnd.bindGrid);

        ALUGUICommon.combineBtnClick(wnd.btnBack, _onClickBackBtn);
    }
    private void _onClickBackBtn(GameObject _go) 
    {
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneSDK>.instance.quitScene();
    }
    


}
