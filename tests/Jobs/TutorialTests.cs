using GarvaFen;
using Xunit;

namespace Tests.Jobs
{
    /// <summary>
    /// Tutorials: a new account's first tutorial is not done, so its login enters the
    /// prologue level instead of the main stage; the prologue battle shows the tutorial's in-battle
    /// step, and back on the main screen its out-of-combat step (in one window, also after another
    /// screen was opened over it), whose end records the tutorial done in the client data that the
    /// game saves on the server and leaves no tutorial window.
    /// </summary>
    [Collection("ALMonoTaskMgr")]
    public class TutorialTests
    {
        [Fact]
        public void NewAccountPlaysThePrologueWithItsFirstTutorialsSteps()
        {
            GameStart.loginNew("tutorial_tester", "secret");

            // The prologue level is asked for and entered; its battle shows the in-battle step (after the
            // game's first resource download tries, which take real time on a busy machine)
            Assert.True(GameStart.runUntil(() => _AWCGGStageBattle.instance is WCGGStageBattlePVE && _AWCGGStageBattle.instance.isInited && _AWCGGStageBattle.instance.BattleMgr.isBattleStart, 3000));
            long firstTutorial = WCGSingleton<WCGRefCoreMgr>.instance.general.first_tutorial_id;
            Assert.Equal(WCGSingleton<WCGRefCoreMgr>.instance.general.first_tutorial_PVE_Level, MatchTests.lastSent<OBLANOR.p009_LevelOp.OBLANOR_009_002_ReqEnterPVELevel>().getLevelId());
            // The login's guild info (no guild) makes the SDK statistics manager, which listens for the tutorial's end too
            Assert.True(GameStart.receive(new ZALSALIO.p014_GuildOp.ZALSALIO_014_001_RetPlayerGuildInfo()));
            WCGGGUIAddSceneTutorial battleTutorial = _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneTutorial>.instance;
            Assert.True(GameStart.runUntil(() => null != battleTutorial.CurtutorialWnd && battleTutorial.CurtutorialWnd.isShow, 50));
            // Its skip ends the step
            GameStart.click(battleTutorial.CurtutorialWnd.wnd.skipBtn);
            Assert.False(battleTutorial.CurtutorialWnd.isShow);
            Assert.False(WCGSingleton<WCGOutCombatTutorialMgr>.instance.isTutorialDone(firstTutorial));

            // The player's unit fells the enemy unit, whose death is its team's defeat: the player's side
            // wins, the win is committed and the server's result opens the settlement
            WCGGGUIAddSceneBattleSettlement settlement = _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBattleSettlement>.instance;
            Assert.True(GameStart.runUntil(() => settlement.isEntered && WCGGGUIWndBattleResult.instance.isShow, 3000));
            Assert.Equal(EWCGTeamState.WIN, _AWCGGStageBattle.instance.BattleMgr.SelfTeam.TeamState);
            Assert.Equal((int)EWCGTeamState.WIN, MatchTests.lastSent<OBLANOR.p009_LevelOp.OBLANOR_009_003_ReqCommitPVEBattle>().getRes());

            // The result's confirm, then the reward (the new player's level 1 and its exp), whose close leads back
            // to the main screen, where the out-of-combat step shows
            GameStart.click(WCGGGUIWndBattleResult.instance.wnd.confirmBtn);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndBattleSettlementReward.instance.isShow, 300));
            WCGGGUIMonoPlayerLevel level = WCGGGUIWndBattleSettlementReward.instance.wnd.monoPlayer;
            Assert.Equal(("Lv.1", "0/100"), (level.textPlayerLevel.text, level.textPlayerExp.text));
            // The prologue gives no item: the reward grid shows none, and no blank template
            GameStart.frames(10);
            Assert.Equal(0, WCGGGUIWndBattleSettlementReward.instance.wnd.monoRewardItemGrid.itemContainer.transform.childCount);
            Assert.False(GameStart.templateShown(WCGGGUIWndBattleSettlementReward.instance.wnd));
            GameStart.click(WCGGGUIWndBattleSettlementReward.instance.wnd.btnClose);
            WCGGGUIAddSceneOutCombatTutorial tutorial = _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneOutCombatTutorial>.instance;
            Assert.True(GameStart.runUntil(() => ALGameStageCore.instance.curGameStage is WCGGStageMain && null != tutorial.currentTutorialWnd && tutorial.currentTutorialWnd.isShow, 100));
            // The friend list, opened over the step and closed, brings the step back in its own window, not in a second one
            int _tutorialWindowsShown() => UnityEngine.Object.FindObjectsOfType<WCGGGUIMonoTutorialWnd>().Count(_w => _w.gameObject.activeInHierarchy);
            GameStart.click(WCGGGUIWndMain.instance.wnd.btnFriend);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndFriend.instance.isShow));
            GameStart.click(WCGGGUIWndFriend.instance.wnd.btnReturn);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndMain.instance.isShow && tutorial.currentTutorialWnd.isShow));
            GameStart.frames(5);
            Assert.Equal(1, _tutorialWindowsShown());

            // Its step's end records the first tutorial done and saves it, and leaves no tutorial window shown
            GameStart.click(tutorial.currentTutorialWnd.wnd.stepList[0].nextStepBtn.gameObject);
            Assert.True(WCGSingleton<WCGOutCombatTutorialMgr>.instance.isTutorialDone(firstTutorial));
            Assert.False(tutorial.isEntered);
            Assert.Equal(0, _tutorialWindowsShown());
            OBLANOR.p011_ClientDataOp.OBLANOR_011_002_ReqSaveClientData save = MatchTests.lastSent<OBLANOR.p011_ClientDataOp.OBLANOR_011_002_ReqSaveClientData>();
            Common.OutCombatTutorialData saved = new Common.OutCombatTutorialData();
            saved.readPackage(save.getData());
            Assert.Equal(new long[] { firstTutorial }, saved.getFinishList());
        }
    }
}
