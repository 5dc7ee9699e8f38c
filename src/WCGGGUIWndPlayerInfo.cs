/// <summary>
/// Top-bar player panel on the NORMAL layer showing the player icon, grade icons, level and
/// experience bar. Init creates the icon sub-windows and subscribes to player-parameter and
/// name-change messages and to resource-count changes. Discard removes those subscriptions. Showing
/// the window or either message triggers a full refresh of icon, grades, level and exp, while a
/// resource change refreshes only level and exp and only for P_EXP. Clicking the player icon queues
/// a player-details UI node.
/// </summary>
public class WCGGGUIWndPlayerInfo : _AWCGGGUIBasicWnd<WCGGGUIMonoPlayerInfo> {
    public WCGGGUIWndPlayerInfo() : base(GarvaFen.EALUIWndLayer.NORMAL) {

    }

    /// <summary>
    /// Lazily creates the shared instance if the static field is null.
    /// </summary>
    public static WCGGGUIWndPlayerInfo instance { get { if(null == _g_instance) _g_instance = new WCGGGUIWndPlayerInfo(); return _g_instance; } }

    protected override string _monoAssetPath { get { return WCGGGUIMonoPlayerInfo.assetPath; } }

    protected override string _monoObjName { get { return WCGGGUIMonoPlayerInfo.objName; } }

    protected override GarvaFen.ALResourceCore _resourceCore { get { return WCGGameResCore.instance; } }

    protected override void _onShowWnd() {
        _refreshWindow();
    }

    protected override void _onHideWnd() {

    }

    protected override void _onReset() {
        if(null != _m_wPlayerIcon) {
            _m_wPlayerIcon.resetWnd();
        }
        if(null != _m_wGradeIcon) {
            _m_wGradeIcon.resetWnd();
        }
    }

    protected override void _onDiscard() {
        if(null != _m_wPlayerIcon) {
            _m_wPlayerIcon.discard();
        }
        _m_wPlayerIcon = null;

        if(null != _m_wGradeIcon) {
            _m_wGradeIcon.discard();
        }
        _m_wGradeIcon = null;

        //监听玩家数据改变消息
        WinMsg.UnregisterMsg(WinMsgType.ON_PLAYER_PARAM_CHANGE , _onPlayerInfoChg);
        WinMsg.UnregisterMsg(WinMsgType.ON_PLAYER_NAME_CHANGE , _onPlayerInfoChg);

        // Removes the handler added in _onWndInitDone so the resource manager no longer calls into
        // this discarded window.
        WCGSingleton<WCGPlayerResourceMgr>.instance.onResourceCountChg -= _onPlayerExpChged; 
    }

    protected override void _onWndInitDone() {
        if(null == wnd) {
            return;
        }

        if(null != wnd.monoPlayerIcon) {
            _m_wPlayerIcon = new WCGGGUIWndPlayerIcon(wnd.monoPlayerIcon);

            _m_wPlayerIcon.onClickPlayerIcon += _onClickPlayerIconButton;
        }

        if(null != wnd.monoGradeIcon) {
            _m_wGradeIcon = new WCGGGUIWndGradeIcon(wnd.monoGradeIcon);
        }

        //监听玩家数据改变消息
        WinMsg.RegisterMsg(WinMsgType.ON_PLAYER_PARAM_CHANGE , _onPlayerInfoChg);
        WinMsg.RegisterMsg(WinMsgType.ON_PLAYER_NAME_CHANGE , _onPlayerInfoChg);

        // Fires for every currency; _onPlayerExpChged filters for experience.
        WCGSingleton<WCGPlayerResourceMgr>.instance.onResourceCountChg += _onPlayerExpChged;
    }

    private void _refreshWindow() {
        _setPlayerInfo(WCGSingleton<WCGPlayerMgr>.instance.playerInfo);
        _refreshGrade();
        _refreshExpAndLevel();
    }

    private void _setPlayerInfo(WCGPlayerInfo _playerInfo) {
        if(null == _playerInfo) {
            return;
        }

        if(null != _m_wPlayerIcon) {
            _m_wPlayerIcon.setPlayerIcon(_playerInfo);
        }
    }

    private void _refreshGrade() {
        if(null != _m_wGradeIcon) {
            _m_wGradeIcon.setGrades(WCGSingleton<WCGPlayerMgr>.instance.playerInfo);
        }
    }

    private void _refreshExpAndLevel() {
        // Level comes from the player manager's current player info and also selects the row in
        // the exp table below.
        long tLevel = WCGSingleton<WCGPlayerMgr>.instance.playerInfo[EWCGPlayerParam.LEVEL];
        GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtLevel , tLevel);

        long tExp = 0L;
        // Experience required for this level; stays 0 when the table has no row for it.
        WCGExplevelRefObj tExpLevelObj = WCGSingleton<WCGRefCoreMgr>.instance.expLevelMap.getRef(tLevel);
        if(null != tExpLevelObj) {
            tExp = tExpLevelObj.levle_exp;
        }

        // Bar fill is current exp over required exp, clamped to 0..1, e.g. 150 of 600 gives 0.25;
        // when the requirement is 0 the bar is shown full.
        float tExpProcess = tExp > 0L ? UnityEngine.Mathf.Clamp01(WCGSingleton<WCGPlayerResourceMgr>.instance.getValue(EWCGCurrency.P_EXP) * 1f / tExp) : 1f;
        GarvaFen.ALUGUICommon.setSliderScale(wnd.sldExp , tExpProcess);
        // A requirement below 1 shows the translated max-exp text, otherwise "current/required",
        // e.g. "150/600".
        GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtExp , tExp < 1L ? WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*exp_max") : string.Format("{0}/{1}" , WCGSingleton<WCGPlayerResourceMgr>.instance.getValue(EWCGCurrency.P_EXP) , tExp));
    }

    /// <summary>
    /// Message arguments are ignored; both message types redraw everything.
    /// </summary>
    private void _onPlayerInfoChg(params object[] _objs) {
        _refreshWindow();
    }

    private void _onPlayerExpChged(EWCGCurrency _currencyType , long _oldCount , long _newCount) {
        // Other currency changes are ignored.
        if(_currencyType == EWCGCurrency.P_EXP) {
            _refreshExpAndLevel();
        }
    }

    private void _onClickPlayerIconButton() {
        // Queues a player-details node instead of opening a window directly.
        WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIAddQueuePlayerDetailsNode());
    }

    private static WCGGGUIWndPlayerInfo _g_instance = new WCGGGUIWndPlayerInfo();

    private WCGGGUIWndPlayerIcon _m_wPlayerIcon;
    private WCGGGUIWndGradeIcon _m_wGradeIcon;
}
