/// <summary>
/// Drives a test-battle screen that shows up to two opponent groups and a scrolling battle log, and
/// sends its buttons to the current battle stage. Once the widget loads, _onWndInitDone wraps each
/// group widget that is present in a WCGGGUIWndTestBattleGroupItem, and binds the log grid to the
/// op manager's getBattleLog. Showing the window subscribes to three op-manager events and then
/// fills the groups by index from opDataList. Hiding it removes the same three handlers. Change
/// events go to whichever group holds data for the same team object, and each group item's clicks
/// write back to the op manager after making its data current.
/// </summary>
public class WCGGGUIWndTestBattle : GarvaFen._ATALBasicUIWnd<WCGGGUIMonoTestBattle>
{
    protected WCGGGUIWndTestBattle()
        : base(GarvaFen.EALUIWndLayer.NORMAL)
    {
    }

    /// <summary>
    /// Returns the shared window. The field initializer already creates it, so the null branch
    /// matters only if the static field is null when read.
    /// </summary>
    public static WCGGGUIWndTestBattle instance
    {
        get
        {
            if (null == _g_instance)
            {
                _g_instance = new WCGGGUIWndTestBattle();
            }
            return _g_instance;
        }
    }

    private static WCGGGUIWndTestBattle _g_instance = new WCGGGUIWndTestBattle();

    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoTestBattle.assetPath; }
    }

    protected override string _monoObjName
    {
        get { return WCGGGUIMonoTestBattle.objName; }
    }

    protected override GarvaFen.ALResourceCore _resourceCore
    {
        get { return WCGGameResCore.instance; }
    }

    protected override void _onShowWnd()
    {
        // These subscriptions are paired with the removals in _onHideWnd. Showing twice without
        // hiding in between would add each handler twice, so every event would reach it twice.
        WCGSingleton<WCGTestBattleOpMgr>.instance.onOpponentUIGroupOpDataChg += _onOpponentUIGroupOpDataChg;
        WCGSingleton<WCGTestBattleOpMgr>.instance.onUpdateTestBattleLogCount += _onUpdateTestBattleLogCount;
        WCGSingleton<WCGTestBattleOpMgr>.instance.onUpdateOpDataArmsInfo += _onUpdateOpDataArmsInfo;

        if (null != _m_wTestBattleTextGrid)
        {
            _m_wTestBattleTextGrid.showWnd();
        }

        // Refresh runs after subscribing, so the groups start from the current opDataList and
        // later changes arrive through the handlers.
        _refreshWindow();
    }

    protected override void _onHideWnd()
    {
        WCGSingleton<WCGTestBattleOpMgr>.instance.onOpponentUIGroupOpDataChg -= _onOpponentUIGroupOpDataChg;
        WCGSingleton<WCGTestBattleOpMgr>.instance.onUpdateTestBattleLogCount -= _onUpdateTestBattleLogCount;
        WCGSingleton<WCGTestBattleOpMgr>.instance.onUpdateOpDataArmsInfo -= _onUpdateOpDataArmsInfo;
    }

    protected override void _onReset()
    {
        for (int _i = 0; _i < battleGroupList.Count; ++_i)
        {
            battleGroupList[_i].resetWnd();
        }

        if (null != _m_wTestBattleTextGrid)
        {
            _m_wTestBattleTextGrid.resetWnd();
        }
    }

    protected override void _onDiscard()
    {
        for (int _i = 0; _i < battleGroupList.Count; ++_i)
        {
            battleGroupList[_i].discard();
        }

        // Emptying the list after discarding keeps a later reset or event handler from touching
        // group items that were already discarded.
        battleGroupList.Clear();

        if (null != _m_wTestBattleTextGrid)
        {
            _m_wTestBattleTextGrid.discard();
        }
        _m_wTestBattleTextGrid = null;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        // The list is created here, and _onReset, _onDiscard and the handlers index it without a
        // null check, so they depend on this init having run.
        if (null == battleGroupList)
        {
            battleGroupList = new System.Collections.Generic.List<WCGGGUIWndTestBattleGroupItem>();
        }

        // Cleared so that a repeated init does not append a second set of group items.
        battleGroupList.Clear();

        if (null != wnd.testBatteGroup1)
        {
            battleGroupList.Add(new WCGGGUIWndTestBattleGroupItem(wnd.testBatteGroup1));
        }

        if (null != wnd.testBatteGroup2)
        {
            battleGroupList.Add(new WCGGGUIWndTestBattleGroupItem(wnd.testBatteGroup2));
        }

        if (null != wnd.battleLogGrid)
        {
            _m_wTestBattleTextGrid = new WCGGGUIWndTestBattleTextGridListCache(wnd.battleLogGrid);
            // The grid pulls each log line's text from the op manager when it needs it. Only the
            // row count is pushed, through _onUpdateTestBattleLogCount.
            _m_wTestBattleTextGrid.SetTextFunc(WCGSingleton<WCGTestBattleOpMgr>.instance.getBattleLog);
        }

        GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnStartAll, _onClickStartAllBtn);
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnPauseAll, _onClickPauseAllBtn);
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnDeleteAll, _onClickDeleteAll);
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnBattleInfo, _onClickBattleInfoBtn);
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnReturn, _onClickReturnBtn);
    }

    private void _refreshWindow()
    {
        OpponentUIGroupOpData _opData = null;
        WCGGGUIWndTestBattleGroupItem _groupItem = null;

        // Pairs opDataList with battleGroupList by index and stops at the shorter one. For
        // example, three op entries and two group widgets fill only groups 0 and 1, and group
        // widgets with no matching entry are not shown here.
        for (int _i = 0; _i < WCGSingleton<WCGTestBattleOpMgr>.instance.opDataList.Count; ++_i)
        {
            if (_i >= battleGroupList.Count)
            {
                break;
            }

            _opData = WCGSingleton<WCGTestBattleOpMgr>.instance.opDataList[_i];
            _groupItem = battleGroupList[_i];
            _groupItem.showWnd();
            _groupItem.setGroupItem(_opData);
            _groupItem.setArmsInfo(_opData);
        }
    }

    private void _onClickStartAllBtn(UnityEngine.GameObject _go)
    {
        _AWCGGStageBattle.instance.BattleMgr.Start();
    }

    private void _onClickPauseAllBtn(UnityEngine.GameObject _go)
    {
        _AWCGGStageBattle.instance.BattleMgr.Pause();
    }

    private void _onClickDeleteAll(UnityEngine.GameObject _go)
    {
        _AWCGGStageBattle.instance.BattleMgr.clearActor();
    }

    private void _OnClickDeleteModel(UnityEngine.GameObject _go)
    {
    }

    private void _onClickBattleInfoBtn(UnityEngine.GameObject _go)
    {
        WCGSingleton<WCGGUIAddSceneTestBattleLog>.instance.enterScene();
    }

    private void _onClickReturnBtn(UnityEngine.GameObject _go)
    {
        _AWCGGStageBattle.instance.QuitBattle();
    }

    /// <summary>
    /// Updates the actor card and toggles of every group whose current data belongs to the same
    /// team. Groups that have never received data through setGroupItem are skipped.
    /// </summary>
    private void _onOpponentUIGroupOpDataChg(OpponentUIGroupOpData _opData)
    {
        if (null == _opData)
        {
            return;
        }

        WCGGGUIWndTestBattleGroupItem _groupItem = null;

        for (int _i = 0; _i < battleGroupList.Count; ++_i)
        {
            _groupItem = battleGroupList[_i];
            if (null == _groupItem || null == _groupItem.opData)
            {
                continue;
            }

            // The casts to object force a reference comparison, so only the identical team
            // instance matches, whatever == does for its type.
            if ((object)_groupItem.opData.team == (object)_opData.team)
            {
                _groupItem.setGroupItem(_opData);
            }
        }
    }

    private void _onUpdateTestBattleLogCount(int _logCount)
    {
        if (null != _m_wTestBattleTextGrid)
        {
            _m_wTestBattleTextGrid.setItemCount(_logCount);
        }
    }

    /// <summary>
    /// Uses the same team matching as _onOpponentUIGroupOpDataChg, but only resizes the group's
    /// arms-info grid.
    /// </summary>
    private void _onUpdateOpDataArmsInfo(OpponentUIGroupOpData _opData)
    {
        if (null == _opData)
        {
            return;
        }

        WCGGGUIWndTestBattleGroupItem _groupItem = null;

        for (int _i = 0; _i < battleGroupList.Count; ++_i)
        {
            _groupItem = battleGroupList[_i];
            if (null == _groupItem || null == _groupItem.opData)
            {
                continue;
            }

            if ((object)_groupItem.opData.team == (object)_opData.team)
            {
                _groupItem.setArmsInfo(_opData);
            }
        }
    }

    private System.Collections.Generic.List<WCGGGUIWndTestBattleGroupItem> battleGroupList;
    private WCGGGUIWndTestBattleToggle _m_wTgeDel;
    private WCGGGUIWndTestBattleTextGridListCache _m_wTestBattleTextGrid;
}

/// <summary>
/// Sub-window for one opponent group, made of an actor card, a set of toggles and an arms-info
/// list, all tied to the OpponentUIGroupOpData last passed to setGroupItem.
/// </summary>
public class WCGGGUIWndTestBattleGroupItem : GarvaFen._ATALBasicUISubWnd<WCGGGUIMonoTestBatteGroupItem>
{
    private WCGGGUIWndCommonActorSubWnd _m_wActor;
    private System.Collections.Generic.List<WCGGGUIWndTestBattleToggle> _m_wTgeWndList;
    private OpponentUIGroupOpData _m_opOpData;
    private WCGGGUIWndTestBattleTextGridListCache _m_wGroupArmsInfoGrid;

    public WCGGGUIWndTestBattleGroupItem(WCGGGUIMonoTestBatteGroupItem _wnd)
        : base(_wnd)
    {

    }

    public OpponentUIGroupOpData opData
    {
        get { return _m_opOpData; }
    }

    protected override void _onDiscard()
    {
        if (null != _m_wGroupArmsInfoGrid)
        {
            _m_wGroupArmsInfoGrid.discard();
        }
        _m_wGroupArmsInfoGrid = null;

        if (null != _m_wActor)
        {
            _m_wActor.discard();
        }
        _m_wActor = null;
    }

    protected override void _onHideWnd()
    {

    }

    protected override void _onReset()
    {
        if (null != _m_wGroupArmsInfoGrid)
        {
            _m_wGroupArmsInfoGrid.resetWnd();
        }

        if (null != _m_wActor)
        {
            _m_wActor.resetWnd();
        }
    }

    protected override void _onShowWnd()
    {
        if (null != _m_wActor)
        {
            _m_wActor.showWnd();
        }

        if (null != _m_wGroupArmsInfoGrid)
        {
            _m_wGroupArmsInfoGrid.showWnd();
            // The arms grid is emptied on every show. The parent window's refresh then calls
            // setArmsInfo to set its row count again.
            _m_wGroupArmsInfoGrid.clearAll();
        }
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        if (null != wnd.actorItem)
        {
            _m_wActor = new WCGGGUIWndCommonActorSubWnd(wnd.actorItem);
            // Clicking the actor card opens the arms list for this group's data.
            _m_wActor.ClickDelegate = _openTestBattleArmsList;
        }

        _m_wTgeWndList = new System.Collections.Generic.List<WCGGGUIWndTestBattleToggle>();
        if (null != wnd.monoTgeList)
        {
            WCGGGUIWndTestBattleToggle _tgeItem = null;
            WCGGUITestBattleToggleItem monoTgeItem = null;
            for (int i = 0; i < wnd.monoTgeList.Count; ++i)
            {
                monoTgeItem = wnd.monoTgeList[i];
                if (null == monoTgeItem)
                {
                    continue;
                }

                _tgeItem = new WCGGGUIWndTestBattleToggle(monoTgeItem.monoTge, monoTgeItem.toggleType);
                // Toggles start unselected, and setGroupItem later applies their real states from
                // the op data.
                _tgeItem.setSelected(false);
                _tgeItem.onClickToggle += _onClickTestBattleToggle;
                _m_wTgeWndList.Add(_tgeItem);
            }
        }

        if (null != wnd.armsInfoGrid)
        {
            _m_wGroupArmsInfoGrid = new WCGGGUIWndTestBattleTextGridListCache(wnd.armsInfoGrid);
        }
    }

    public void setGroupItem(OpponentUIGroupOpData _opData)
    {
        // The data is stored even when it is null, which makes opData null so that the parent's
        // team-matching handlers skip this group.
        _m_opOpData = _opData;

        if (null == _m_opOpData)
        {
            return;
        }

        if (null != _m_opOpData.team
            && null != _m_opOpData.actorRef)
        {
            // Shows the actor card and preloads the actor through the team's battle manager. Both
            // steps need team and actorRef, so if either is missing they are skipped but the
            // toggles below are still updated.
            _m_wActor.setCardInfo(new WCGCardInfo(_m_opOpData.actorRef, 1));

            _opData.team.BattleMgr.PreloadMgr.LoadActor(_m_opOpData.actorRef, _m_opOpData.actorLevel, null);
        }

        WCGGGUIWndTestBattleToggle _tgeItem = null;
        bool _bSelected = false;
        // Each toggle reads its state from the data by its toggleType, so the display follows the
        // op manager's state rather than the user's last click.
        for (int _i = 0; _i < _m_wTgeWndList.Count; ++_i)
        {
            _tgeItem = _m_wTgeWndList[_i];
            if (null == _tgeItem)
            {
                continue;
            }

            _bSelected = _m_opOpData.getTgeState(_tgeItem.toggleType);

            _tgeItem.setSelected(_bSelected);
        }
    }

    public void setArmsInfo(OpponentUIGroupOpData _opData)
    {
        if (null == _opData)
        {
            return;
        }

        if (null != _m_wGroupArmsInfoGrid)
        {
            // The row count equals the length of the given data's actorInfoList, so three entries
            // give three rows.
            _m_wGroupArmsInfoGrid.setItemCount(_opData.actorInfoList.Count);
        }
    }

    private void _openTestBattleArmsList(WCGGGUIWndCommonActorSubWnd _go)
    {
        if (null == _go || null == _m_opOpData)
        {
            return;
        }

        // The data is made current before the scene opens, so the op manager already holds this
        // group's data when the arms scene is entered.
        WCGSingleton<WCGTestBattleOpMgr>.instance.setCurrentOpDataObj(_m_opOpData);
        WCGGUIAddSceneTestBattleArms.instance.enterScene();
    }

    private void _onClickTestBattleToggle(EWCGTestBattleToggle _toggleType)
    {
        // Every toggle click first makes this group's data current. INFINITE_HP and BATTLE_MODE
        // have their own op-manager calls, and every other toggle type goes through
        // toggleBattleTgeState along with its type.
        WCGSingleton<WCGTestBattleOpMgr>.instance.setCurrentOpDataObj(_m_opOpData);
        if (_toggleType == EWCGTestBattleToggle.INFINITE_HP)
        {
            WCGSingleton<WCGTestBattleOpMgr>.instance.toggleHpInfinite(_m_opOpData);
        }
        else if (_toggleType == EWCGTestBattleToggle.BATTLE_MODE)
        {
            WCGSingleton<WCGTestBattleOpMgr>.instance.toggleBattleMode(_m_opOpData);
        }
        else
        {
            WCGSingleton<WCGTestBattleOpMgr>.instance.toggleBattleTgeState(_m_opOpData, _toggleType);
        }
    }
}
