/*
 * Singleton login window on the NORMAL layer. It owns a WCGPGUIWndSDKLoginGrid sub-window built
 * from the mono's loginGrid at init. Show, reset and discard are forwarded to the grid. Every show
 * also rebuilds the grid from the SDK data manager's login platform list.
 */
using UnityEngine;
using GarvaFen;

public class WCGPGUIWndSDKLogin : _ATALBasicUIWnd<WCGPGUIMonoSDKLogin>
{
    static private WCGPGUIWndSDKLogin _g_instance = new WCGPGUIWndSDKLogin();
    static public WCGPGUIWndSDKLogin instance
    {
        get
        {
            if (null == _g_instance)
            {
                _g_instance = new WCGPGUIWndSDKLogin();
            }
            return _g_instance;
        }
    }

    public WCGPGUIWndSDKLogin()
        : base(EALUIWndLayer.NORMAL)
    {

    }

    protected override string _monoAssetPath
    {
        get { return WCGPGUIMonoSDKLogin.assetPath; }
    }

    protected override string _monoObjName
    {
        get { return WCGPGUIMonoSDKLogin.objName; }
    }

    protected override ALResourceCore _resourceCore
    {
        get { return WCGPlatResCore.instance; }
    }

    protected override void _onDiscard()
    {
        if (null != _m_wSDKLoginGrid)
        {
            _m_wSDKLoginGrid.discard();
        }

        // Nulled after discard; a later _onWndInitDone creates a fresh grid.
        _m_wSDKLoginGrid = null;
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
        if (null != _m_wSDKLoginGrid)
        {
            _m_wSDKLoginGrid.resetWnd();
        }
    }

    protected override void _onShowWnd()
    {
        if (null != _m_wSDKLoginGrid)
        {
            _m_wSDKLoginGrid.showWnd();
        }

        // Unlike the guarded call above, this runs without a null check, so showing relies on
        // _onWndInitDone having created the grid first.
        _m_wSDKLoginGrid.refreshSDKLoginGrid();
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        // Built from the loaded mono's loginGrid; the null-wnd check above leaves the field unset
        // when the mono is missing.
        _m_wSDKLoginGrid = new WCGPGUIWndSDKLoginGrid(wnd.loginGrid);
    }

    protected WCGPGUIWndSDKLoginGrid _m_wSDKLoginGrid;
}
