/// <summary>
/// Manages one camp's list of team rows and a button that toggles whether those teams are visible
/// to the viewer. setCampTeamList reuses or creates one row per team it can resolve, hides leftover
/// rows, and then calls teamViewChg. teamViewChg pushes the current visibility flag to every row,
/// adds the rows' teams to, or removes them from, the can-see set of the current audience or replay
/// stage, and finally toggles this grid's own marker objects. Both a click and a refill therefore
/// go through the same path.
/// </summary>
public class WCGGGUIWndAudienceTeamGrid : _AWCGGGUIBasicSubWndContainer<WCGGGUIMonoAudienceTeamItem, WCGGGUIMonoAudienceTeamGrid, WCGGGUIWndAudienceTeamItem> {
    private System.Collections.Generic.List<WCGGGUIWndAudienceTeamItem> _m_lItemList;
    /// <summary>
    /// Starts true, so a fresh grid adds its teams to the stage's can-see set on its first fill;
    /// only the button flips it.
    /// </summary>
    private bool _m_bTeamViewShow = true;
    public WCGGGUIWndAudienceTeamGrid(WCGGGUIMonoAudienceTeamGrid _containerMono) : base( _containerMono) {

    }

    protected override WCGGGUIWndAudienceTeamItem _createItemWnd(WCGGGUIMonoAudienceTeamItem _itemMono) {
        return new WCGGGUIWndAudienceTeamItem(_itemMono);
    }

    protected override void _onShowWnd() {
        
    }

    protected override void _onHideWnd() {
        
    }

    protected override void _onReset() {
        _m_lItemList.Clear();
    }

    protected override void _onDiscard() {
        _m_lItemList.Clear();
    }

    protected override void _onWndInitDone() {
        // The row list exists only after init, and _onReset and _onDiscard clear it, so it is
        // created here before the button can fire.
        _m_lItemList = new System.Collections.Generic.List<WCGGGUIWndAudienceTeamItem>();
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.CampViewChgBtn, _onCampViewChgBtnClick);
    }

    private void _onCampViewChgBtnClick(UnityEngine.GameObject _go) {
        // Flips the flag and then reapplies it in full, so the rows, the stage and the grid
        // markers are all updated together.
        _m_bTeamViewShow = !_m_bTeamViewShow;
        teamViewChg();
    }

    private void teamViewChg() {
        if (wnd == null || _m_lItemList == null) {
            return;
        }
        // The list is built from every non-null row, including rows that setCampTeamList has
        // hidden, because those rows still hold the last team they were given.
        System.Collections.Generic.List<WCGBattleTeam> _teamList = new System.Collections.Generic.List<WCGBattleTeam>();
        for (int i = 0; i < _m_lItemList.Count; ++i) {
            if (_m_lItemList[i] == null) {
                continue;
            }
            _m_lItemList[i].onChgTeamViewBtnClick(_m_bTeamViewShow);

            _teamList.Add(_m_lItemList[i].team);

        }

        // The stage is checked twice, once per stage type, because the audience stage and the
        // replay stage each have their own addCanSeeTeam and removeCanSeeTeam; a stage of any
        // other type is left unchanged.
        if (_AWCGGStageBattle.instance != null) {
            if (_AWCGGStageBattle.instance is WCGGStageBattleAudience) {
                WCGGStageBattleAudience _stageBattle = _AWCGGStageBattle.instance as WCGGStageBattleAudience;
                if (_m_bTeamViewShow) {
                    _stageBattle.addCanSeeTeam(_teamList);
                }
                else {
                    _stageBattle.removeCanSeeTeam(_teamList);
                }
            }
        }


	    if (_AWCGGStageBattle.instance != null) {
            if (_AWCGGStageBattle.instance is WCGGStageBattleReplay) {
                WCGGStageBattleReplay _stageBattle = _AWCGGStageBattle.instance as WCGGStageBattleReplay;
                if (_m_bTeamViewShow) {
                    _stageBattle.addCanSeeTeam(_teamList);
                }
                else {
                    _stageBattle.removeCanSeeTeam(_teamList);
                }
            }
        }

        // The grid-level markers are toggled last, after the rows and the stage have been updated.
        _chgTeamViewShow();
    }

    /// <summary>
    /// Example: if group_list holds three ids, the second id does not resolve, and one row already
    /// exists, then the first team reuses row 0 and the third team gets a new row, leaving two rows
    /// used and none hidden.
    /// </summary>
    public void setCampTeamList(WCGCampObj _campObj) {
        if (_campObj == null || _campObj.group_list == null) {
            return;
        }
        WCGGGUIWndAudienceTeamItem _item = null;
        WCGBattleTeam _battleTeam = null;
        int i = 0;
        int _curUseSum = 0;
        for (i = 0; i < _campObj.group_list.Count; ++i) {
            // This relies on _AWCGGStageBattle.instance being set; group ids that have no team in
            // the battle manager are skipped.
            _battleTeam = _AWCGGStageBattle.instance.BattleMgr.GetTeam(_campObj.group_list[i]);
            if (_battleTeam == null) {
                continue;
            }
            // Compares against the number of rows used, so a team that gets skipped takes no
            // slot and later teams fill the next free slot.
            if (_curUseSum >= _m_lItemList.Count) {
                _item = addItemWnd();
                // If no row can be created, the team is skipped and _curUseSum is not advanced.
                if (_item == null) {
                    continue;
                }
                _m_lItemList.Add(_item);
            }
            else {
                _item = _m_lItemList[_curUseSum];
            }
            _item.showWnd();
            // The row is shown before it gets its team, and setReplayTeam fills the opponent
            // resource view for that team.
            _item.setReplayTeam(_battleTeam);
            _curUseSum++;
        }

        // Starts from the number used, so only rows left over from an earlier fill are hidden.
        for (i = _curUseSum; i < _m_lItemList.Count; ++i) {
            _m_lItemList[i].hideWnd();
        }
        // Reapplying the current flag makes new and reused rows match the grid's visibility state
        // and updates the stage's can-see set with the refilled teams.
        teamViewChg();
    }

    private void _chgTeamViewShow() {
        if (wnd == null || wnd.TeamViewSeeShowList == null) {
            return;
        }
        for (int i = 0; i < wnd.TeamViewSeeShowList.Count; ++i) {
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.TeamViewSeeShowList[i], _m_bTeamViewShow);
        }
    }
}
