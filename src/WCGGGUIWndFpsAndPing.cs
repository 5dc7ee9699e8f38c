/*
 * A singleton top-layer window shows the frame rate and the current and average ping. It
 * subscribes to the manager's change events when its mono is ready and unsubscribes on discard, so
 * the labels follow the manager whether the window is shown or hidden.
 */
using UnityEngine;
using UnityEngine.UI;


public class WCGGGUIWndFpsAndPing : GarvaFen._ATALBasicUIWnd<WCGGGUIMonoFpsAndPing>
{
	private static WCGGGUIWndFpsAndPing _g_instance = new WCGGGUIWndFpsAndPing();
	
	/// <summary>
	/// Protected; callers go through instance.
	/// </summary>
	protected WCGGGUIWndFpsAndPing() : base(GarvaFen.EALUIWndLayer.TOP_NOOP)
	{}
	
	public static WCGGGUIWndFpsAndPing instance	{ get { if (null == _g_instance) _g_instance = new WCGGGUIWndFpsAndPing();	return _g_instance; } }
	
	protected override string _monoAssetPath { get { return WCGGGUIMonoFpsAndPing.assetPath; } }
	protected override string _monoObjName { get { return WCGGGUIMonoFpsAndPing.objName; } }
	
	protected override GarvaFen.ALResourceCore _resourceCore { get { return WCGGameResCore.instance; } }

	protected override void _onShowWnd()
	{
	}
	//------------------------------------------
	protected override void _onHideWnd()
	{
	}
	//------------------------------------------
	protected override void _onReset()
	{
	}
	//------------------------------------------
	protected override void _onDiscard()
	{
        WCGFpsAndPingMgr.instance.fpsChgDelegate -= onFpsChg;
        WCGFpsAndPingMgr.instance.pingChgDelegate -= onPingChg;
    }
	//------------------------------------------
	protected override void _onWndInitDone()
	{
        WCGFpsAndPingMgr.instance.fpsChgDelegate += onFpsChg;
        WCGFpsAndPingMgr.instance.pingChgDelegate += onPingChg;
    }

    public void onFpsChg(float _fps)
    {
        // Two decimals: 59.876 shows as "59.88".
        wnd.fpsText.text = _fps.ToString("f2");
    }

    public void onPingChg(EWCGPingState _pingState, long _curPing, long _avgPing)
    {
        // Current 45 and average 52 show as "45 - 52".
        wnd.pingText.text = _curPing + " - " + _avgPing;

    }
}
