/*
 * Shows the client, server and assets version strings on a top-layer window, with one setter per
 * label. Each setter returns quietly when the window's object does not exist yet. A value set
 * before loading is therefore not kept by this class and has to be set again once the window is
 * loaded.
 */
using UnityEngine;


using GarvaFen;

public class WCGPGUIWndVersion : _ATALBasicUIWnd<WCGPGUIMonoVersion>
{
    /// <summary>
    /// Created when the class loads; the instance getter recreates it only if the field becomes
    /// null.
    /// </summary>
    private static WCGPGUIWndVersion   _g_instance  = new WCGPGUIWndVersion();
    
    protected WCGPGUIWndVersion() : base(EALUIWndLayer.TOP_NOOP)
    {    
    }
    
    public static WCGPGUIWndVersion instance {get {
        if (_g_instance == null)
        {
            _g_instance = new WCGPGUIWndVersion();
        }
        return _g_instance;
    }}
    
    
    //---------------------------------------------------------------------------
    //-------------------------------- 操作 -----------------------------------------
    protected override string _monoAssetPath { get{ return WCGPGUIMonoVersion.assetPath; } }
    protected override string _monoObjName  { get{ return WCGPGUIMonoVersion.objName; } }

    protected override ALResourceCore _resourceCore { get {return WCGPlatResCore.instance;} }
    
    protected override void _onShowWnd(){}
    protected override void _onHideWnd(){}
    protected override void _onReset(){}
    protected override void _onDiscard(){}

    protected override void _onWndInitDone() 
    {
        
    }

    /// <summary>
    /// Writes straight into the label; this class keeps no copy of the value, so the label is the
    /// only place it lives.
    /// </summary>
    public void setClientVersion(string _clientVersion)
    {
        if (null == wnd)
        {
            return;
        }

        ALUGUICommon.setLabelTxt(wnd.ClientVersion, _clientVersion);
    }

    public void setServerVersion(string _serverVersion)
    {
        if (null == wnd)
        {
            return;
        }

        ALUGUICommon.setLabelTxt(wnd.ServerVersion, _serverVersion);
    }

    public void setAssetsVersion(string _assetsVersion)
    {
        if (null == wnd)
        {
            return;
        }

        ALUGUICommon.setLabelTxt(wnd.AssetsVersion, _assetsVersion);
    }
}
