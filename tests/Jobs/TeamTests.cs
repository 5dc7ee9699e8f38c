using Common;
using UnityEngine;
using Xunit;
using ZALSALIO.p003_NormalOp;

namespace Tests.Jobs
{
    /// <summary>Team and lineups (job 5): the server's lineups kept by race, and the team scene of a dungeon.</summary>
    [Collection("ALMonoTaskMgr")]
    public class TeamTests
    {
        public TeamTests()
        {
            GameStart.start();
        }

        [Fact]
        public void LineupsOfTheServerAreKeptByRaceAndTheTeamSceneOfADungeonOpensToEditThem()
        {
            // From the login screen, as a player logs in (a test before may have left the main stage)
            if (!WCGPStageLogin.instance.isEntered)
            {
                WCGSingleton<WCGGame>.instance.relogin();
            }
            Assert.True(GameStart.runUntil(() => _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.isInited));
            GameStart.login("team_tester", "secret");
            Assert.True(GameStart.runUntil(() => WCGGUISceneMain.instance.isInited));

            // The lineups the game asks for at login: race 1 holds card 101 and is the selected race
            Common_Lineup lineup = new Common_Lineup();
            lineup.setRaceId(1);
            Common_ActorInfo card = new Common_ActorInfo();
            card.setActorId(101);
            lineup.addActorList(card);
            ZALSALIO_003_006_RetQueryLineups lineups = new ZALSALIO_003_006_RetQueryLineups();
            lineups.addLineups(lineup);
            lineups.setSelectedRace(1);
            Assert.True(GameStart.receive(lineups));
            LANRARIABattleTeamSetting teams = WCGSingleton<LANRARIABattleTeamSetting>.instance;
            Assert.Equal(1, teams.LastRaceTeam.RaceId);
            Assert.Equal(new System.Collections.Generic.List<long> { 101 }, teams.getTeamBattleInfo(1).ActorIds);

            // The team scene of a dungeon, as the PVE levels open it
            WCGBattleTeamInfo done = null;
            bool back = false;
            _ATWCGBasicUIScene<WCGGUISceneTeam>.instance.EnterScene(WCGSingleton<WCGRefCoreMgr>.instance.dungeonMap.getRef(1), () => back = true, _team => done = _team, false);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndTeam.instance.isShow));
            WCGGGUIMonoTeam team = WCGGGUIWndTeam.instance.wnd;
            // Opened to edit, not to fight: the save button shows and the fight button does not
            Assert.True(team.btnSave.activeSelf);
            Assert.False(team.btnFight.activeSelf);
            // The window's return button runs the back action that the opener gave
            GameStart.click(team.btnReturn);
            Assert.True(back);
            Assert.Null(done);

            // Back to the login screen, where the game's other tests find it
            WCGSingleton<WCGGame>.instance.relogin();
            Assert.True(GameStart.runUntil(() => _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.isInited));
            Assert.False(WCGGGUIWndTeam.instance.isShow);
        }

        [Fact]
        public void RandomCardsDraftKeepsTheChoicesAndTheCardsTheServerGives()
        {
            if (!WCGPStageLogin.instance.isEntered)
            {
                WCGSingleton<WCGGame>.instance.relogin();
            }
            Assert.True(GameStart.runUntil(() => _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.isInited));
            GameStart.login("random_team_tester", "secret");
            Assert.True(GameStart.runUntil(() => WCGGUISceneMain.instance.isInited));
            WCGRandomCardsMgr draft = WCGSingleton<WCGRandomCardsMgr>.instance;
            // The draft as the server tells it when the random cards team opens: race 1, card 101 to choose
            OBLANOR.p017_CasualOp.ZALSALIO_017_003_RetQueryCardChoices choices = new OBLANOR.p017_CasualOp.ZALSALIO_017_003_RetQueryCardChoices();
            choices.setSelectedRace(1);
            Common_ActorInfo card = new Common_ActorInfo();
            card.setActorId(101);
            choices.addPendingSelectItems(card);
            choices.setCurState((int)ECardRandSelectStep.SELECTING_CARD);
            Assert.True(GameStart.receive(choices));
            Assert.Equal(1, draft.SelectedRace);
            Assert.Equal(101, draft.PendingSelectItems[0].getActorId());
            Assert.Empty(draft.CurSelectedCards);

            // The chosen card comes as an added card (an army card, so not a hero), then the draft ends
            OBLANOR.p017_CasualOp.ZALSALIO_017_051_OnRandCardAdded added = new OBLANOR.p017_CasualOp.ZALSALIO_017_051_OnRandCardAdded();
            added.setActorInfo(card);
            Assert.True(GameStart.receive(added));
            Assert.Equal(101, Assert.Single(draft.CurSelectedCards).getActorId());
            Assert.Empty(draft.CurSelectedHeroes);
            OBLANOR.p017_CasualOp.ZALSALIO_017_053_OnRandSelectStateChged finished = new OBLANOR.p017_CasualOp.ZALSALIO_017_053_OnRandSelectStateChged();
            finished.setNewState((int)ECardRandSelectStep.FINISHED);
            Assert.True(GameStart.receive(finished));
            Assert.Equal(ECardRandSelectStep.FINISHED, draft.SelectState);

            WCGSingleton<WCGGame>.instance.relogin();
            Assert.True(GameStart.runUntil(() => _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.isInited));
        }
    }
}
