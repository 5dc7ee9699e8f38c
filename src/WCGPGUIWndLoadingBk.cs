/*
 * Singleton loading-background window on the TOP layer that takes its asset path and object name
 * from the mono class and loads through the platform resource core. Its only behaviour is a set of
 * setters for a progress slider and two labels. Every setter returns silently while the mono
 * object (wnd) is null, so values set before loading finishes are dropped, not stored for later.
 */
using UnityEngine;
using GarvaFen;

public class WCGPGUIWndLoadingBk : _ATALBasicUIWnd<WCGPGUIMonoLoadingBk>
{
    /// <summary>
    /// Created eagerly by the static initializer; the getter's null check re-creates it only if the
    /// field has been set to null.
    /// </summary>
    static private WCGPGUIWndLoadingBk _g_instance = new WCGPGUIWndLoadingBk();
    static public WCGPGUIWndLoadingBk instance
    {
        get
        {
            if (null == _g_instance)
            {
                _g_instance = new WCGPGUIWndLoadingBk();
            }
            return _g_instance;
        }
    }

    protected WCGPGUIWndLoadingBk()
        : base(EALUIWndLayer.TOP)
    {

    }

    protected override string _monoAssetPath
    {
        get { return WCGPGUIMonoLoadingBk.assetPath; }
    }

    protected override string _monoObjName
    {
        get { return WCGPGUIMonoLoadingBk.objName; }
    }

    protected override ALResourceCore _resourceCore
    {
        get { return WCGPlatResCore.instance; }
    }



    protected override void _onShowWnd()
    {
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
    }

    protected override void _onDiscard()
    {
    }

    protected override void _onWndInitDone()
    {
    }

    public void setProcess(float _process)
    {
        if (null == wnd)
        {
            return;
        }

        // The value goes straight to the slider helper; no clamping happens here.
        ALUGUICommon.setSliderScale(wnd.sldProgress, _process);
    }

    /// <summary>
    /// Same as the single-argument overload, but it also writes the progress caption label.
    /// </summary>
    public void setProcess(float _process, string _txt)
    {
        if (null == wnd)
        {
            return;
        }

        ALUGUICommon.setSliderScale(wnd.sldProgress, _process);
        ALUGUICommon.setLabelTxt(wnd.txtProgress, _txt);
    }

    public void setLoadingTxt(string _txt)
    {
        if (null == wnd)
        {
            return;
        }

        ALUGUICommon.setLabelTxt(wnd.txtLoadingTxt, _txt);
    }
}
