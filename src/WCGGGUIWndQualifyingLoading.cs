/*
 * Singleton window on the ADDITION layer for the WCGGGUIMonoQualifyingLoading view; it only
 * supplies the asset path, object name and resource core, and all its lifecycle hooks are empty.
 */
using GarvaFen;

using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIWndQualifyingLoading : _ATALBasicUIWnd<WCGGGUIMonoQualifyingLoading>
{
    /// <summary>
    /// Recreates the window if the static field is null; otherwise returns the instance created
    /// when the type is first used.
    /// </summary>
    public static WCGGGUIWndQualifyingLoading instance
    { get { if (_g_instance == null) { _g_instance = new WCGGGUIWndQualifyingLoading(); } return _g_instance; } }
    private static WCGGGUIWndQualifyingLoading _g_instance = new WCGGGUIWndQualifyingLoading();

	protected WCGGGUIWndQualifyingLoading() : base(EALUIWndLayer.ADDITION) {}

    protected override string _monoAssetPath
	{
		get 
		{ 
			return WCGGGUIMonoQualifyingLoading.assetPath; 
		}
	}
	protected override string _monoObjName
	{
		get 
		{ 
			return WCGGGUIMonoQualifyingLoading.objName;
		}
	}
    protected override ALResourceCore _resourceCore
	{
		get 
		{
			return WCGGameResCore.instance; 
		}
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
		if (null == this.wnd)
		{
			return;
		}
      
    }
}
