/*
 * Declares the top-layer reconnecting window. It supplies only the asset path, object name and
 * resource core the base class needs to load it. Every lifecycle hook is empty, so showing,
 * hiding, resetting or discarding it does nothing beyond what the base class does. A single
 * instance is created when the class loads, and the getter recreates it only if it becomes null.
 */
using UnityEngine;


using GarvaFen;

public class WCGPGUIWndReconnecting : _ATALBasicUIWnd<WCGPGUIMonoReconnecting>
{
    private static WCGPGUIWndReconnecting   _g_instance  = new WCGPGUIWndReconnecting();
    
    protected WCGPGUIWndReconnecting() : base(EALUIWndLayer.TOP)
    {    
    }
    
    public static WCGPGUIWndReconnecting instance {get {
        if (_g_instance == null)
        {
            _g_instance = new WCGPGUIWndReconnecting();
        }
        return _g_instance;
    }}
    
    
    //---------------------------------------------------------------------------
    //-------------------------------- 操作 -----------------------------------------
    protected override string _monoAssetPath { get{ return WCGPGUIMonoReconnecting.assetPath; } }
    protected override string _monoObjName  { get{ return WCGPGUIMonoReconnecting.objName; } }

    
    protected override ALResourceCore _resourceCore { get {return WCGPlatResCore.instance;} }
    
    protected override void _onShowWnd(){}
    protected override void _onHideWnd(){}
    protected override void _onReset(){}
    protected override void _onDiscard(){}
    protected override void _onWndInitDone() {}
}
