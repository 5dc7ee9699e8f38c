/*
 * Singleton top bar for battle replays. It shows an elapsed-time label, a ping indicator color, an
 * FPS/ping panel toggled by the ping dot, and left and right player panels bound to the replay
 * manager's camps. _onWndInitDone wraps the optional sub-windows from the prefab, binds the camps
 * once and wires the ping-dot and head buttons. While shown, the bar follows room ping changes
 * from WCGFpsAndPingMgr. RemainingTimeChg and combineScoreChg are public and update only when
 * called from outside.
 */
using GarvaFen;
using UnityEngine;

public class WCGGGUIWndReplayTopBar : _ATALBasicUIWnd<WCGGGUIMonoReplayTopBar>
{
    /// <summary>
    /// Created eagerly; the getter recreates it only if the field has been set to null.
    /// </summary>
    private static WCGGGUIWndReplayTopBar _g_instance = new WCGGGUIWndReplayTopBar();

    private WCGGGUIWndBattleFpsAndPing _m_wBattleFpsAndPingSubWnd = null;
    private WCGGGUIWndTopBarPlayerWnd _m_wLeftCam = null;
    private WCGGGUIWndTopBarPlayerWnd _m_wRightCam = null;
    
    /// <summary>
    /// Last whole second written to the time label. It starts at -1 so the first call normally
    /// writes the label.
    /// </summary>
    private int _m_iLastShowTimeS = -1;

    protected WCGGGUIWndReplayTopBar() : base(EALUIWndLayer.NORMAL) { }

    public static WCGGGUIWndReplayTopBar instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUIWndReplayTopBar();
            }

            return _g_instance;
        }
    }

    public WCGGGUIWndBattleFpsAndPing BattleFpsAndPingSubWnd
    {
        get
        {
            return _m_wBattleFpsAndPingSubWnd;
        }
    }

    protected override string _monoAssetPath
    {
        get
        {
            return WCGGGUIMonoReplayTopBar.assetPath;
        }
    }

    protected override string _monoObjName
    {
        get
        {
            return WCGGGUIMonoReplayTopBar.objName;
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
        // Added on show and removed on hide, so the dot color updates only while the bar is
        // visible.
        WCGFpsAndPingMgr.instance.roomPingChgDelegate += pingDotColorChg;

    }

    protected override void _onHideWnd()
    {
        WCGFpsAndPingMgr.instance.roomPingChgDelegate -= pingDotColorChg;
    }

    protected override void _onReset()
    {
        if (_m_wBattleFpsAndPingSubWnd != null)
        {
            _m_wBattleFpsAndPingSubWnd.resetWnd();
        }
        if (_m_wLeftCam != null)
        {
            _m_wLeftCam.resetWnd();
        }
        if (_m_wRightCam != null)
        {
            _m_wRightCam.resetWnd();
        }
    }

    protected override void _onDiscard()
    {
        if (_m_wBattleFpsAndPingSubWnd != null)
        {
            _m_wBattleFpsAndPingSubWnd.discard();
        }
        if (_m_wLeftCam != null)
        {
            _m_wLeftCam.discard();
        }
        if (_m_wRightCam != null)
        {
            _m_wRightCam.discard();
        }

        _m_wLeftCam = null;
        _m_wRightCam = null;
        _m_wBattleFpsAndPingSubWnd = null;
    }

    protected override void _onWndInitDone()
    {
        if (wnd == null)
        {
            return;
        }

        if (wnd._m_wBattleFpsAndPingSubWnd != null)
        {
             _m_wBattleFpsAndPingSubWnd = new WCGGGUIWndBattleFpsAndPing(wnd._m_wBattleFpsAndPingSubWnd);
        }

        if (wnd.selfPlayerDate != null)
        {
            _m_wLeftCam = new WCGGGUIWndTopBarPlayerWnd(wnd.selfPlayerDate);
            // Camps are bound once at init; later shows do not rebind them.
            _m_wLeftCam.setTeamInfo(WCGSingleton<WCGGGUIBattleReplayOpMgr>.instance.leftCamp);
        }
        
        if (wnd.enemyPlayerDate != null)
        {
            _m_wRightCam = new WCGGGUIWndTopBarPlayerWnd(wnd.enemyPlayerDate);
            _m_wRightCam.setTeamInfo(WCGSingleton<WCGGGUIBattleReplayOpMgr>.instance.rightCamp);
        }

        // The head button is wired only on the self panel, so only that panel opens the battle
        // menu.
        ALUGUICommon.combineBtnClick(wnd.pingDotBtn, fpsAndPingViewChg);
        if (wnd.selfPlayerDate != null)
        {
            ALUGUICommon.combineBtnClick(wnd.selfPlayerDate.headBtn, showMenuPanel);
        }
        
    }

    public void showMenuPanel(GameObject _go)
    {
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBattleMenu>.instance.enterScene();
    }

    /// <summary>
    /// battleProcessTime is divided by 1000 and truncated to whole seconds, then shown as
    /// minutes:seconds. For example, 125400 gives 125 and is shown as "02:05". The label is
    /// rewritten only when the second changes, so repeated calls within the same second do nothing.
    /// </summary>
    public void RemainingTimeChg()
    {
        if (wnd != null)
        {
            int _iShowTimeS = (int)(_AWCGGStageBattle.instance.BattleMgr.battleProcessTime / 1000);

            if (_m_iLastShowTimeS != _iShowTimeS)
            {
                ALUGUICommon.setLabelTxt(wnd.remainingTime, string.Format("{0:D2}:{1:D2}", _iShowTimeS / 60, _iShowTimeS % 60));
                _m_iLastShowTimeS = _iShowTimeS;
            }
        }
    }

    private void pingDotColorChg(EWCGPingState _ping_type, long _curPing, long _avgPing)
    {
        if (wnd == null) { return; }

        // Low and High map to their own colors; any other ping state uses the mid color.
        if (_ping_type == EWCGPingState.Low)
        {
            ALUGUICommon.setUIObjColor(wnd.chgColorList, wnd.lowPing);
        }
        else if (_ping_type == EWCGPingState.High)
        {
            ALUGUICommon.setUIObjColor(wnd.chgColorList, wnd.hightPing);
        }
        else
        {
            ALUGUICommon.setUIObjColor(wnd.chgColorList, wnd.midPing);
        }
    }

    /// <summary>
    /// Sends the current player's text to the left panel and anyone else's to the right; neither
    /// panel is null-checked.
    /// </summary>
    private void ChatTextChg(string _str, bool isCurPlayer)
    {
        if (isCurPlayer)
        {
            _m_wLeftCam.playerChatChg(_str);
        }
        else
        {
            _m_wRightCam.playerChatChg(_str);
        }
    }

    /// <summary>
    /// Flips the FPS/ping panel based on its current isShow state. Nothing happens when the prefab
    /// has no such panel.
    /// </summary>
    public void fpsAndPingViewChg(GameObject _go)
    {
        if (_m_wBattleFpsAndPingSubWnd == null)
        {
            return;
        }
        if (_m_wBattleFpsAndPingSubWnd.isShow)
        {
            _m_wBattleFpsAndPingSubWnd.hideWnd();
        }
        else
        {
            _m_wBattleFpsAndPingSubWnd.showWnd();
        }
    }

    /// <summary>
    /// Forwards the score refresh to each player panel that exists.
    /// </summary>
    public void combineScoreChg()
    {
        if (_m_wLeftCam != null)
        {
            _m_wLeftCam.combineScoreChg();
        }

        if (_m_wRightCam != null)
        {
            _m_wRightCam.combineScoreChg();
        }
    }
}
