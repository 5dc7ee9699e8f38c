/// <summary>
/// Shows which teams have voted for or against surrender during a battle, in two singleton windows
/// that share one grid type. WCGGGUIWndBattleSurrenderGrid keeps one item per team. Each
/// WCGGGUIWndBattleSurrenderGridItem turns on either its surrender image or its unsurrender image.
/// The progress bar and the tip bar each own a grid, and they empty it whenever they are shown.
/// Their refreshWnd methods read the own team's camp info and hide the window once logic time
/// reaches the surrender disable time; otherwise they show it and add one item per team in
/// SurrenderTeamList (true) and DissurrenderTeamList (false). The tip bar also has accept and
/// cancel buttons that queue a player operation.
/// </summary>
public class WCGGGUIWndBattleSurrenderGrid : GarvaFen._ATALUGUISubWndBasicContainer<WCGGGUIMonoBattleSurrenderGridItem, WCGGGUIMonoBattleSurrenderGrid, WCGGGUIWndBattleSurrenderGridItem> {
    /// <summary>
    /// Each item window made by _createItemWnd is added here, so _checkSurrender can find which
    /// teams already have an item; the list exists only between _onWndInitDone and _onDiscard.
    /// </summary>
    private System.Collections.Generic.List<WCGGGUIWndBattleSurrenderGridItem> _m_lSurrenderGridItemList;
    /// <summary>
    /// Scratch slot for the loop in _checkSurrender; it keeps the last item looked at and holds no
    /// state between calls.
    /// </summary>
    private WCGGGUIWndBattleSurrenderGridItem _m_wTempSurrenderGridItem;
    public WCGGGUIWndBattleSurrenderGrid(WCGGGUIMonoBattleSurrenderGrid _containerMono) : base(_containerMono) {
    }
    protected override WCGGGUIWndBattleSurrenderGridItem _createItemWnd(WCGGGUIMonoBattleSurrenderGridItem _itemMono) {
        WCGGGUIWndBattleSurrenderGridItem itemWnd = new WCGGGUIWndBattleSurrenderGridItem(_itemMono);
        // Recording the item here lets _checkSurrender see this item's team on later calls.
        _m_lSurrenderGridItemList.Add(itemWnd);
        return itemWnd;
    }
    protected override void _onDiscard() {
        _m_lSurrenderGridItemList = null;
    }
    protected override void _onHideWnd() {
    }
    protected override void _onReset() {
    }
    protected override void _onShowWnd() {
    }
    protected override void _onWndInitDone() {
        // The list is created here, not in the constructor, so setIsSurrender does nothing until
        // init has finished.
        _m_lSurrenderGridItemList = new System.Collections.Generic.List<WCGGGUIWndBattleSurrenderGridItem>();
    }
    /// <summary>
    /// Adds at most one item per team: if the team already has an item, the call returns and that
    /// item keeps the state it was given first. Only clearSurrenderProgress lets a team's state be
    /// set again.
    /// </summary>
    public void setIsSurrender(WCGBattleTeam _team, bool _isSurrender) {
        if (_m_lSurrenderGridItemList == null) {
            return;
        }
        if (_checkSurrender(_team)) {
            return;
        }
        // The new item gets its team and state only after this point, so a null from addItemWnd
        // leaves nothing recorded for the team.
        WCGGGUIWndBattleSurrenderGridItem itemWnd = addItemWnd();
        if (itemWnd == null) {
            return;
        }
        itemWnd.setSurrenderState(_team, _isSurrender);
    }
    /// <summary>
    /// Empties the tracking list before clearAll, so teams can be added again after the grid is
    /// emptied.
    /// </summary>
    public void clearSurrenderProgress() {
        _m_lSurrenderGridItemList.Clear();
        clearAll();
    }
    /// <summary>
    /// Looks for a matching team by reference, not by value; a null team or a null list gives
    /// false, so the caller goes on to add an item.
    /// </summary>
    private bool _checkSurrender(WCGBattleTeam _team) {
        if (_m_lSurrenderGridItemList == null || _team == null) {
            return false;
        }
        for (int i = 0; i < _m_lSurrenderGridItemList.Count; i++) {
            _m_wTempSurrenderGridItem = _m_lSurrenderGridItemList[i];
            if (_m_wTempSurrenderGridItem == null) {
                continue;
            }
            if (object.ReferenceEquals(_m_wTempSurrenderGridItem.Team, _team)) {
                return true;
            }
        }
        return false;
    }
}
public class WCGGGUIWndBattleSurrenderGridItem : GarvaFen._ATALBasicUISubWnd<WCGGGUIMonoBattleSurrenderGridItem> {
    private WCGGuiWndSprite _m_wSurrenderStateImage;
    private WCGGuiWndSprite _m_wUnsurrenderStateImage;
    private WCGBattleTeam _m_battleTeam;
    public WCGGGUIWndBattleSurrenderGridItem(WCGGGUIMonoBattleSurrenderGridItem _wnd) : base(_wnd) {
    }
    public WCGBattleTeam Team {
        get {
            return _m_battleTeam;
        }
    }
    protected override void _onDiscard() {
        if (_m_wSurrenderStateImage != null) {
            _m_wSurrenderStateImage.discard();
        }
        _m_wSurrenderStateImage = null;
        if (_m_wUnsurrenderStateImage != null) {
            _m_wUnsurrenderStateImage.discard();
        }
        _m_wUnsurrenderStateImage = null;
    }
    protected override void _onHideWnd() {
    }
    protected override void _onReset() {
        if (_m_wSurrenderStateImage != null) {
            _m_wSurrenderStateImage.discardShowTexture();
        }
        if (_m_wUnsurrenderStateImage != null) {
            _m_wUnsurrenderStateImage.discardShowTexture();
        }
    }
    protected override void _onShowWnd() {
    }
    protected override void _onWndInitDone() {
        if (null == wnd) {
            return;
        }
        _m_wSurrenderStateImage = new WCGGuiWndSprite(wnd.surrenderStateImage);
        _m_wUnsurrenderStateImage = new WCGGuiWndSprite(wnd.unsurrenderStateImage);
    }
    public void setSurrenderState(WCGBattleTeam _team, bool _isSurrender) {
        if (null == wnd) {
            return;
        }
        // The team is stored before the images change so that Team, which _checkSurrender reads,
        // stays correct even though the images are set separately.
        _m_battleTeam = _team;
        // Exactly one of the two images is enabled, e.g. _isSurrender true shows
        // surrenderStateImage and hides unsurrenderStateImage.
        GarvaFen.ALUGUICommon.setGameObjEnable((UnityEngine.UI.MaskableGraphic)wnd.surrenderStateImage, _isSurrender);
        GarvaFen.ALUGUICommon.setGameObjEnable((UnityEngine.UI.MaskableGraphic)wnd.unsurrenderStateImage, !_isSurrender);
    }
}
public class WCGGGUIWndBattleSurrenderProgressBar : GarvaFen._ATALBasicUIWnd<WCGGGUIMonoBattleSurrenderProgressBar> {
    private WCGGGUIWndBattleSurrenderGrid _m_wSurrenderProgressGrid;
    public WCGGGUIWndBattleSurrenderProgressBar() : base(GarvaFen.EALUIWndLayer.NORMAL) {
    }
    /// <summary>
    /// Created lazily again if _g_instance has been set to null; otherwise the instance built by
    /// the static initializer below is returned.
    /// </summary>
    public static WCGGGUIWndBattleSurrenderProgressBar instance {
        get {
            if (_g_instance == null) {
                _g_instance = new WCGGGUIWndBattleSurrenderProgressBar();
            }
            return _g_instance;
        }
    }
    protected override string _monoAssetPath {
        get {
            return WCGGGUIMonoBattleSurrenderProgressBar.assetPath;
        }
    }
    protected override string _monoObjName {
        get {
            return WCGGGUIMonoBattleSurrenderProgressBar.objName;
        }
    }
    protected override GarvaFen.ALResourceCore _resourceCore {
        get {
            return WCGGameResCore.instance;
        }
    }
    protected override void _onDiscard() {
        if (_m_wSurrenderProgressGrid != null) {
            _m_wSurrenderProgressGrid.discard();
        }
        _m_wSurrenderProgressGrid = null;
    }
    protected override void _onHideWnd() {
    }
    protected override void _onReset() {
        if (_m_wSurrenderProgressGrid != null) {
            _m_wSurrenderProgressGrid.resetWnd();
        }
    }
    /// <summary>
    /// The grid is emptied each time this window is shown, so refreshWnd adds the teams again right
    /// after it calls showWnd.
    /// </summary>
    protected override void _onShowWnd() {
        if (_m_wSurrenderProgressGrid != null) {
            _m_wSurrenderProgressGrid.showWnd();
            _m_wSurrenderProgressGrid.clearSurrenderProgress();
        }
    }
    protected override void _onWndInitDone() {
        if (null == wnd) {
            return;
        }
        _m_wSurrenderProgressGrid = new WCGGGUIWndBattleSurrenderGrid(wnd.progressGrid);
    }
    /// <summary>
    /// The argument order is swapped before the call is forwarded, because the grid takes the team
    /// first.
    /// </summary>
    public void setIsSurrender(bool _isSurrender, WCGBattleTeam _team) {
        if (_m_wSurrenderProgressGrid != null) {
            _m_wSurrenderProgressGrid.setIsSurrender(_team, _isSurrender);
        }
    }
    /// <summary>
    /// Hides the window when the self team's surrender disable time is at or before the current
    /// logic time, e.g. 30000 &lt;= 30000 hides it. A window that is not shown is skipped.
    /// </summary>
    public void RemainingTimeChg() {
        if (!isShow) {
            return;
        }
        if (_AWCGGStageBattle.instance.BattleMgr.SelfTeam.campInfo.getSurrenderDisableTime() <= _AWCGGStageBattle.instance.BattleMgr._logicTimeMS) {
            instance.hideWnd();
        }
    }
    /// <summary>
    /// The window stays as it is unless the time has not run out and the self group has already
    /// voted either way. In that case the tip bar is hidden and this bar is shown in its place.
    /// </summary>
    public void refreshWnd() {
        if (_AWCGGStageBattle.instance.BattleMgr.SelfTeam.campInfo.getSurrenderDisableTime() <= _AWCGGStageBattle.instance.BattleMgr._logicTimeMS) {
            instance.hideWnd();
        } else if (_AWCGGStageBattle.instance.BattleMgr.SelfTeam.campInfo.getGroupIsSurrender(_AWCGGStageBattle.instance.BattleMgr.SelfTeam.GroupObj.id) || _AWCGGStageBattle.instance.BattleMgr.SelfTeam.campInfo.getGroupIsDissurrender(_AWCGGStageBattle.instance.BattleMgr.SelfTeam.GroupObj.id)) {
            WCGGGUIWndBattleSurrenderTipBar.instance.hideWnd();
            instance.showWnd();
            // Surrendering teams are added before dissurrendering ones. Because the grid skips
            // teams it already has, a team found in both lists shows as surrendered.
            for (int i = 0; i < _AWCGGStageBattle.instance.BattleMgr.SelfTeam.campInfo.SurrenderTeamList.Count; i++) {
                instance.setIsSurrender(true, _AWCGGStageBattle.instance.BattleMgr.SelfTeam.campInfo.SurrenderTeamList[i]);
            }
            for (int i = 0; i < _AWCGGStageBattle.instance.BattleMgr.SelfTeam.campInfo.DissurrenderTeamList.Count; i++) {
                instance.setIsSurrender(false, _AWCGGStageBattle.instance.BattleMgr.SelfTeam.campInfo.DissurrenderTeamList[i]);
            }
        }
    }
    private static WCGGGUIWndBattleSurrenderProgressBar _g_instance = new WCGGGUIWndBattleSurrenderProgressBar();
}
public class WCGGGUIWndBattleSurrenderTipBar : GarvaFen._ATALBasicUIWnd<WCGGGUIMonoBattleSurrenderTipBar> {
    private WCGGGUIWndBattleSurrenderGrid _m_wSurrenderProgressGrid;
    /// <summary>
    /// Starts as NONE in _onWndInitDone, so the first SURRENDERING or SURRENDER_DONE passed to
    /// setIsSurrender always updates the tip and done groups.
    /// </summary>
    private LANRARIASurrenderState _m_eSurrenderState;
    public WCGGGUIWndBattleSurrenderTipBar() : base(GarvaFen.EALUIWndLayer.NORMAL) {
    }
    public static WCGGGUIWndBattleSurrenderTipBar instance {
        get {
            if (_g_instance == null) {
                _g_instance = new WCGGGUIWndBattleSurrenderTipBar();
            }
            return _g_instance;
        }
    }
    protected override string _monoAssetPath {
        get {
            return WCGGGUIMonoBattleSurrenderTipBar.assetPath;
        }
    }
    protected override string _monoObjName {
        get {
            return WCGGGUIMonoBattleSurrenderTipBar.objName;
        }
    }
    protected override GarvaFen.ALResourceCore _resourceCore {
        get {
            return WCGGameResCore.instance;
        }
    }
    protected override void _onDiscard() {
        if (_m_wSurrenderProgressGrid != null) {
            _m_wSurrenderProgressGrid.discard();
        }
        _m_wSurrenderProgressGrid = null;
    }
    protected override void _onHideWnd() {
    }
    protected override void _onReset() {
        if (_m_wSurrenderProgressGrid != null) {
            _m_wSurrenderProgressGrid.resetWnd();
        }
    }
    protected override void _onShowWnd() {
        if (_m_wSurrenderProgressGrid != null) {
            _m_wSurrenderProgressGrid.showWnd();
            _m_wSurrenderProgressGrid.clearSurrenderProgress();
        }
    }
    protected override void _onWndInitDone() {
        if (null == wnd) {
            return;
        }
        _m_wSurrenderProgressGrid = new WCGGGUIWndBattleSurrenderGrid(wnd.progressGrid);
        // Both buttons only queue an AcceptSurrenderPlayerOp with the player operation manager,
        // true for surrender and false for cancel; they do not change this window.
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.surrenderBtn, new System.Action<UnityEngine.GameObject>(_onClickSurrenderBtn));
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.cancelBtn, new System.Action<UnityEngine.GameObject>(_onClickCancelBtn));
        _m_eSurrenderState = LANRARIASurrenderState.NONE;
    }
    private void _onClickSurrenderBtn(UnityEngine.GameObject _go) {
        WCGSingleton<WCGPlayerOperationMgr>.instance.AddOperation(new AcceptSurrenderPlayerOp(true));
    }
    private void _onClickCancelBtn(UnityEngine.GameObject _go) {
        WCGSingleton<WCGPlayerOperationMgr>.instance.AddOperation(new AcceptSurrenderPlayerOp(false));
    }
    /// <summary>
    /// The tip and done groups are redrawn only when the state changes. The team is forwarded only
    /// when it is not null, and the grid still drops any team it already shows.
    /// </summary>
    public void setIsSurrender(bool _isSurrender, WCGBattleTeam _team, LANRARIASurrenderState _state) {
        if (_m_eSurrenderState != _state) {
            _m_eSurrenderState = _state;
            _chgSurrenderStateShow(_m_eSurrenderState);
        }
        if (_m_wSurrenderProgressGrid != null && _team != null) {
            _m_wSurrenderProgressGrid.setIsSurrender(_team, _isSurrender);
        }
    }
    /// <summary>
    /// Only SURRENDERING and SURRENDER_DONE toggle the two object groups. Any other state, NONE
    /// included, leaves them as they were.
    /// </summary>
    private void _chgSurrenderStateShow(LANRARIASurrenderState _surrenderState) {
        if (wnd == null) {
            return;
        }
        if (_surrenderState == LANRARIASurrenderState.SURRENDERING) {
            _setSurrendTipShow(true);
            _setSurrendDoneShow(false);
        } else if (_surrenderState == LANRARIASurrenderState.SURRENDER_DONE) {
            _setSurrendTipShow(false);
            _setSurrendDoneShow(true);
        }
    }
    private void _setSurrendTipShow(bool _show) {
        if (wnd == null || wnd.surrenderTipShow == null) {
            return;
        }
        for (int i = 0; i < wnd.surrenderTipShow.Count; i++) {
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.surrenderTipShow[i], _show);
        }
    }
    private void _setSurrendDoneShow(bool _show) {
        if (wnd == null || wnd.surrenderDoneShow == null) {
            return;
        }
        for (int i = 0; i < wnd.surrenderDoneShow.Count; i++) {
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.surrenderDoneShow[i], _show);
        }
    }
    public void RemainingTimeChg() {
        if (!isShow) {
            return;
        }
        if (_AWCGGStageBattle.instance.BattleMgr.SelfTeam.campInfo.getSurrenderDisableTime() <= _AWCGGStageBattle.instance.BattleMgr._logicTimeMS) {
            hideWnd();
        }
    }
    /// <summary>
    /// The state becomes SURRENDERING while the self group has not voted either way, and
    /// SURRENDER_DONE once it has. The window is shown only if it is hidden, so a later refresh
    /// keeps the grid's items and adds only teams it does not have yet.
    /// </summary>
    public void refreshWnd() {
        if (_AWCGGStageBattle.instance.BattleMgr.SelfTeam.campInfo.getSurrenderDisableTime() <= _AWCGGStageBattle.instance.BattleMgr._logicTimeMS) {
            hideWnd();
        } else {
            LANRARIASurrenderState surrenderState = !_AWCGGStageBattle.instance.BattleMgr.SelfTeam.campInfo.getGroupIsSurrender(_AWCGGStageBattle.instance.BattleMgr.SelfTeam.GroupObj.id) && !_AWCGGStageBattle.instance.BattleMgr.SelfTeam.campInfo.getGroupIsDissurrender(_AWCGGStageBattle.instance.BattleMgr.SelfTeam.GroupObj.id) ? LANRARIASurrenderState.SURRENDERING : LANRARIASurrenderState.SURRENDER_DONE;
            if (!isShow) {
                showWnd();
            }
            for (int i = 0; i < _AWCGGStageBattle.instance.BattleMgr.SelfTeam.campInfo.SurrenderTeamList.Count; i++) {
                setIsSurrender(true, _AWCGGStageBattle.instance.BattleMgr.SelfTeam.campInfo.SurrenderTeamList[i], surrenderState);
            }
            for (int i = 0; i < _AWCGGStageBattle.instance.BattleMgr.SelfTeam.campInfo.DissurrenderTeamList.Count; i++) {
                setIsSurrender(false, _AWCGGStageBattle.instance.BattleMgr.SelfTeam.campInfo.DissurrenderTeamList[i], surrenderState);
            }
        }
    }
    private static WCGGGUIWndBattleSurrenderTipBar _g_instance = new WCGGGUIWndBattleSurrenderTipBar();
}
