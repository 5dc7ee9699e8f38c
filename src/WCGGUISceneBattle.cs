/*
 * Battle UI scene. Entering loads all battle window objects as one counted step that marks the
 * scene inited, and it subscribes to surrender events of the own team's camp. Init shows only a
 * small starting set of windows. refreshSceneInfo later shows the full battle HUD and disables the
 * window types the battle manager lists as hidden. Surrender changes show the surrender tip bar
 * with a state taken from the own group's flags. Quitting unsubscribes and discards the windows.
 */
using UnityEngine;
using GarvaFen;

public class WCGGUISceneBattle
    : _ATWCGBasicUIScene<WCGGUISceneBattle>
{
    public System.Action<Vector2> onBattleDragCancelScreenPos;
    public System.Action<bool> onBattleSetCancelRecShow;

    public WCGGUISceneBattle()
    {
        this.onBattleDragCancelScreenPos = null;
        this.onBattleSetCancelRecShow = null;
    }
    // override
    protected override void _onEnterScene()
    {
        ALStepCounter _tLoadCounter = new ALStepCounter();
        _tLoadCounter.chgTotalStepCount(1);
        _tLoadCounter.regAllDoneDelegate(setSceneInited);

        WCGGGUIBattleWndMgr.instance.loadAllObj(_tLoadCounter.addDoneStepCount);

        // Paired with the removal in _onQuitScene; entering twice without quitting would subscribe
        // both handlers twice.
        _AWCGGStageBattle.instance.BattleMgr.SelfTeam.campInfo.onSurrenderChg += onSurrenderChg;
        _AWCGGStageBattle.instance.BattleMgr.SelfTeam.campInfo.onSurrenderDoneChg += onSurrenderDoneChg;
    }
    protected override void _onQuitScene()
    {
        // When the stage instance is already null at quit, the handlers are not removed here.
        if (_AWCGGStageBattle.instance != null)
        {
            _AWCGGStageBattle.instance.BattleMgr.SelfTeam.campInfo.onSurrenderChg -= onSurrenderChg;
            _AWCGGStageBattle.instance.BattleMgr.SelfTeam.campInfo.onSurrenderDoneChg -= onSurrenderDoneChg;
        }
        WCGGGUIBattleWndMgr.instance.discardAllObj();
    }

    /// <summary>
    /// Starting layout before refreshSceneInfo runs. The top bar, tips, animation tips, record
    /// operation bar, auto-resurrect bar, drag-cancel area and quick message notice are shown, and
    /// every other battle window listed here is hidden.
    /// </summary>
    protected override void _onSceneInited()
    {
        // 场景中专有的窗体列表
        WCGGGUIWndFaceList.instance.hideWnd();
        WCGGGUIWndBattle.instance.hideWnd();
        WCGGGUIWndBattleRes.instance.hideWnd();
        WCGGGUIWndBlood.instance.hideWnd();
        WCGGGUIWndBloodNoOp.instance.hideWnd();
        WCGGGUIWndBattleTagGrid.instance.hideWnd();
        WCGGGUIWndBattleBar.instance.hideWnd();
        WCGGGUIWndUseTeamSkillOpBar.instance.hideWnd();
        WCGGGUIWndBattleTopBar.instance.showWnd();
        WCGGGUIWndBattleTips.instance.showWnd();
        WCGGGUIWndBattleAnimTips.instance.showWnd();
        WCGGGUIWndBattleRecOperationBar.instance.showWnd();
        WCGGGUIWndBattleAutoResurrectActorBar.instance.showWnd();
        WCGGGUIWndBattleTechnologyTrees.instance.hideWnd();
        WCGGGUIWndBattleDragCancel.instance.showWnd();
        WCGGGUIWndBattleSurrenderTipBar.instance.hideWnd();
        WCGGGUIWndBattleCommunication.instance.hideWnd();
        WCGGGUIWndBattlePlayerDetail.instance.hideWnd();
        WCGGGUIWndBattleQuickMessageNotice.instance.showWnd();
        WCGGGUIWndBattleTask.instance.hideWnd();
        WCGGGUIWndBattleContinueKillBar.instance.hideWnd();
        WCGGGUIWndBattlePreOperationBar.instance.hideWnd();
        WCGGGUIWndBattleFriendPopulationBar.instance.hideWnd();
        WCGGGUIWndBattleWarnings.instance.hideWnd();
        WCGGGUIWndBattleVoiceBar.instance.hideWnd();
    }
    /// <summary>
    /// Shows the full HUD. Some windows also rebuild their content (score, bar items, big tag
    /// list), the surrender tip bar and task window refresh themselves instead of being shown, and
    /// the technology trees stay hidden.
    /// </summary>
    public void refreshSceneInfo()
    {
        WCGGGUIWndBattleTopBar.instance.showWnd();
        WCGGGUIWndBattleTopBar.instance.combineScoreChg();
        WCGGGUIWndBattle.instance.showWnd();
        WCGGGUIWndBattleRes.instance.showWnd();
        WCGGGUIWndBlood.instance.showWnd();
        WCGGGUIWndBloodNoOp.instance.showWnd();
        WCGGGUIWndBattleBar.instance.showWnd();
        WCGGGUIWndBattleBar.instance.refreshAllItem();
        WCGGGUIWndBattleTagGrid.instance.showWnd();
        WCGGGUIWndBattleTagGrid.instance.setBattleBigTagList();
        WCGGGUIWndBattleRecOperationBar.instance.showWnd();
        WCGGGUIWndBattleAutoResurrectActorBar.instance.showWnd();
        WCGGGUIWndBattleTechnologyTrees.instance.hideWnd();
        WCGGGUIWndBattleDragCancel.instance.showWnd();
        WCGGGUIWndBattleSurrenderTipBar.instance.refreshWnd();
        WCGGGUIWndBattleVoiceBar.instance.showWnd();
        WCGGGUIWndBattleTask.instance.refreshViewWithWndType();
        WCGGGUIWndBattleContinueKillBar.instance.showWnd();
        WCGGGUIWndBattlePreOperationBar.instance.showWnd();
        WCGGGUIWndBattleFriendPopulationBar.instance.showWnd();
        WCGGGUIWndBattleWarnings.instance.showWnd();

        // Applied after every show above: windows whose types are in the battle manager's
        // HideWndTypeList are disabled through the explicit control manager.
        WCGSingleton<WCGUIExplicitControlMgr>.instance.setWndEnable(_AWCGGStageBattle.instance.BattleMgr.HideWndTypeList, false);
    }

    private void onSurrenderChg(bool _isSurrender, WCGBattleTeam _team)
    {
        // The tip bar is shown on the first surrender change; after that, its state is only
        // updated.
        if (WCGGGUIWndBattleSurrenderTipBar.instance.isShow == false)
        {
            WCGGGUIWndBattleSurrenderTipBar.instance.showWnd();
        }

        // With both checks false for the own group's id, the bar gets SURRENDERING; if the group
        // is recorded as surrendered or as dissurrendered, it gets SURRENDER_DONE.
        WCGGGUIWndBattleSurrenderTipBar.instance.setIsSurrender(_isSurrender, _team,
            (_AWCGGStageBattle.instance.BattleMgr.SelfTeam.campInfo.getGroupIsSurrender(_AWCGGStageBattle.instance.BattleMgr.SelfTeam.GroupObj.id) || 
            _AWCGGStageBattle.instance.BattleMgr.SelfTeam.campInfo.getGroupIsDissurrender(_AWCGGStageBattle.instance.BattleMgr.SelfTeam.GroupObj.id)) ? 
            LANRARIASurrenderState.SURRENDER_DONE : LANRARIASurrenderState.SURRENDERING);
    }

    private void onSurrenderDoneChg(bool _surrenderSuccess)
    {

    }

    public override EWCGUISceneType sceneType
    {
        get
        {
            return EWCGUISceneType.BATTLE;
        }
    }
    /// <summary>
    /// Tutorial checks and get-item notices are both off in battle.
    /// </summary>
    public override bool needCheckTutorial
    {
        get
        {
            return false;
        }
    }
    public override bool canShowGetItemNotice
    {
        get
        {
            return false;
        }
    }

    protected override void _onSceneCheckDone()
    {
    }
}
