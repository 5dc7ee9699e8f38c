/*
 * Shows ping state on a sub-window. On show it subscribes to the ping and network-state events of
 * the FPS/ping manager and draws the current ping type and average at once; hiding unsubscribes.
 * Ping events pass the state and the average ping, with a translated label, to the mono.
 * Network-state events call ChgNoNet.
 */
using GarvaFen;
using UnityEngine.UI;

///<summary>Fps信息显示窗口</summary>
public class WCGGGUIWndMainFpsAndPing : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoBattleFpsAndPing>
{
    private string _m_strPing;
    public WCGGGUIWndMainFpsAndPing(WCGGGUIMonoBattleFpsAndPing _wnd) : base(_wnd)
    {
    }

    //virtual method

    protected override void _onReset()
    {
    }

    protected override void _onDiscard()
    {
    }

    protected override void _onShowWnd()
    {
        WCGFpsAndPingMgr.instance.pingChgDelegate += _onPingChg;
        WCGFpsAndPingMgr.instance.NetStateChgDelegate += _onNoNetChg;
        // Draws right away, so a newly shown window does not wait for the first ping event.
        _setState(WCGFpsAndPingMgr.instance.pingType, WCGFpsAndPingMgr.instance.avgPingMS);
    }

    protected override void _onHideWnd()
    {
        WCGFpsAndPingMgr.instance.pingChgDelegate -= _onPingChg;
        WCGFpsAndPingMgr.instance.NetStateChgDelegate -= _onNoNetChg;
    }

    protected override void _onWndInitDone()
    {
    }

    //event

    protected void _onPingChg(EWCGPingState _pingState, long _curPing, long _avgPing)
    {
        // Only the average is shown; _curPing is not used.
        _setState(_pingState, _avgPing);
    }

    protected void _onNoNetChg()
    {
        if (wnd == null)
            return;
        wnd.ChgNoNet();
    }

    //logic

    protected void _setState(EWCGPingState _pingState, long _ping)
    {
        if (wnd == null)
            return;
        // Translated on each update: the window stays loaded across a language change's relogin.
        _m_strPing = WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*ping");
        wnd.ChgPing(_pingState,_ping,_m_strPing);
    }
}
