/*
 * Singleton window on the NORMAL layer with no behaviour of its own. It only supplies its asset
 * path, its object name and the platform resource core. Every lifecycle hook is empty, so all
 * loading and showing is done by the base window class.
 */
using UnityEngine;
using GarvaFen;

public class WCGPGUIWndSDKLogining : _ATALBasicUIWnd<WCGPGUIMonoSDKLogining>
{
    static private WCGPGUIWndSDKLogining _g_instance = new WCGPGUIWndSDKLogining();
    static public WCGPGUIWndSDKLogining instance
    {
        get
        {
            if (null == _g_instance)
            {
                _g_instance = new WCGPGUIWndSDKLogining();
            }
            return _g_instance;
        }
    }

    /// <summary>
    /// The constructor is public, as in WCGPGUIWndSDKInit, so instances can also be created outside
    /// the singleton.
    /// </summary>
    public WCGPGUIWndSDKLogining()
        : base(EALUIWndLayer.NORMAL)
    {

    }

    protected override string _monoAssetPath
    {
        get { return WCGPGUIMonoSDKLogining.assetPath; }
    }

    protected override string _monoObjName
    {
        get { return WCGPGUIMonoSDKLogining.objName; }
    }

    protected override ALResourceCore _resourceCore
    {
        get { return WCGPlatResCore.instance; }
    }

    protected override void _onDiscard()
    {
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
    }

    protected override void _onShowWnd()
    {
    }

    protected override void _onWndInitDone()
    {
    }
}
