/*
 * Singleton window on the NORMAL layer that shows an SDK initialisation tip. All lifecycle hooks
 * are empty. Its only behaviour is refreshSDKInitTip, which writes the given text into the tip
 * label and silently does nothing while the mono object is not loaded.
 */
using UnityEngine;
using GarvaFen;

public class WCGPGUIWndSDKInit : _ATALBasicUIWnd<WCGPGUIMonoSDKInit>
{
    static private WCGPGUIWndSDKInit _g_instance = new WCGPGUIWndSDKInit();
    static public WCGPGUIWndSDKInit instance
    {
        get
        {
            if (null == _g_instance)
            {
                _g_instance = new WCGPGUIWndSDKInit();
            }
            return _g_instance;
        }
    }

    /// <summary>
    /// The constructor is public, so other instances can exist alongside the singleton.
    /// </summary>
    public WCGPGUIWndSDKInit()
        : base(EALUIWndLayer.NORMAL)
    {

    }

    protected override string _monoAssetPath
    {
        get { return WCGPGUIMonoSDKInit.assetPath; }
    }

    protected override string _monoObjName
    {
        get { return WCGPGUIMonoSDKInit.objName; }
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

    /// <summary>
    /// Calls made before loading are lost; the tip is not kept for later display.
    /// </summary>
    public void refreshSDKInitTip(string _tip)
    {
        if (null == wnd)
        {
            return;
        }

        ALUGUICommon.setLabelTxt(wnd.txtSDKInitTip, _tip);
    }
}
