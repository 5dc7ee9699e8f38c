using Common;
using UnityEngine;
using Xunit;
using ZALSALIO.p003_NormalOp;
using ZALSALIO.p004_AtlasOp;

namespace Tests.Jobs
{
    /// <summary>Team and lineups: the server's lineups kept by race, and the team window of a ranked fight that shows and picks their cards and tells its rule.</summary>
    [Collection("ALMonoTaskMgr")]
    public class TeamTests
    {
        /// <summary>The draft's choices as the server gives them: race 1, card 101 to choose.</summary>
        internal static OBLANOR.p017_CasualOp.ZALSALIO_017_003_RetQueryCardChoices _cardChoices()
        {
            OBLANOR.p017_CasualOp.ZALSALIO_017_003_RetQueryCardChoices choices = new OBLANOR.p017_CasualOp.ZALSALIO_017_003_RetQueryCardChoices();
            choices.setSelectedRace(1);
            Common_ActorInfo card = new Common_ActorInfo();
            card.setActorId(101);
            choices.addPendingSelectItems(card);
            choices.setCurState((int)ECardRandSelectStep.SELECTING_CARD);
            return choices;
        }

        public TeamTests()
        {
            GameStart.start();
        }

        /// <summary>The server's update of an unlocked level 1 card.</summary>
        internal static ZALSALIO_004_002_OnCardInfoUpdate _unlocked(int _cardId)
        {
            ZALSALIO_PlayerCardInfo info = new ZALSALIO_PlayerCardInfo();
            info.setCardId(_cardId);
            info.setIsUnLocked(true);
            info.setLevel(1);
            ZALSALIO_004_002_OnCardInfoUpdate unlocked = new ZALSALIO_004_002_OnCardInfoUpdate();
            unlocked.setCard(info);
            return unlocked;
        }

        /// <summary>A window's rule button opens the rule pop-up with _title and a rule that starts with _rule; its close closes it.</summary>
        internal static void ruleOpens(GameObject _btn, string _title, string _rule)
        {
            GameStart.click(_btn);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndRule.instance.isShow));
            Assert.Equal(_title, WCGGGUIWndRule.instance.wnd.txtTitle.text);
            Assert.StartsWith(_rule, WCGGGUIWndRule.instance.wnd.txtContent.text);
            GameStart.click(WCGGGUIWndRule.instance.wnd.btnClose);
            Assert.True(GameStart.runUntil(() => !WCGGGUIAddSceneRule.instance.isEntered));
        }

        [Fact]
        public void LineupsOfTheServerAreKeptByRaceAndTheTeamWindowOfARankedFightShowsAndPicksTheirCards()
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

            // The card, unlocked, can be picked
            Assert.True(GameStart.receive(_unlocked(101)));

            // The ranked window from the main screen, and its solo fight's team window
            GameStart.click(WCGGGUIWndMain.instance.wnd.btnQualifying);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndQualifying.instance.isShow));
            GameStart.click(WCGGGUIWndQualifying.instance.wnd.btnFightList[0].btnSelect);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndTeam.instance.isShow));
            WCGGGUIMonoTeam team = WCGGGUIWndTeam.instance.wnd;
            // Opened to fight: the fight button shows and the save button does not
            Assert.False(team.btnSave.activeSelf);
            Assert.True(team.btnFight.activeSelf);
            // The last race's tab is selected; its tier 1 grid shows the lineup's card, already picked
            Assert.True(team.raceTabList[0].tgeSelect.isOn);
            WCGActorRefObj actor = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(101);
            Assert.True(WCGGGUIWndTeam.instance.isArmsSelected(actor));
            // Its hero grid lists the race's three heroes, locked, each with its chips toward the card
            Assert.Equal(new[] { "0/10", "0/10", "0/10" }, System.Array.ConvertAll(team.raceArmsGridList[3].gridAreaUIObj.GetComponentsInChildren<WCGGGUIMonoCommonActorItem>(), _face => _face.txtChipProgress.text));
            WCGGGUIMonoCommonActorItem cardFace = Assert.Single(team.raceArmsGridList[0].gridAreaUIObj.GetComponentsInChildren<WCGGGUIMonoCommonActorItem>());
            GameObject cardBtn = cardFace.btnSelect;
            // The team's grid shows the card too, each face with its gold and rough cost, and no list's template shows
            Assert.Equal(new[] { "40", "10" }, CardTests._costs(cardFace.costResList));
            Assert.Equal(new[] { "40", "10" }, CardTests._costs(Assert.Single(team.teamArmsGrid.itemContainer.GetComponentsInChildren<WCGGGUIMonoCommonActorItem>()).costResList));
            Assert.False(GameStart.templateShown(team));
            // A click on it takes it out of the team, another puts it back
            GameStart.click(cardBtn);
            Assert.False(WCGGGUIWndTeam.instance.isArmsSelected(actor));
            GameStart.click(cardBtn);
            Assert.True(WCGGGUIWndTeam.instance.isArmsSelected(actor));
            // Its rule button tells the lineup's rule
            ruleOpens(team.monoRuleButton.btnRule, "Lineup Rules", "Pick a race");
            // The window's return button goes back to the ranked window
            GameStart.click(team.btnReturn);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndQualifying.instance.isShow));

            // Back to the login screen, where the game's other tests find it
            WCGSingleton<WCGGame>.instance.relogin();
            Assert.True(GameStart.runUntil(() => _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.isInited));
            Assert.False(WCGGGUIWndTeam.instance.isShow);
        }

        [Fact]
        public void ANewAccountWithNoLineupIsAskedForAHeroAndSavesAUnitAndAHeroAndFights()
        {
            if (!WCGPStageLogin.instance.isEntered)
            {
                WCGSingleton<WCGGame>.instance.relogin();
            }
            Assert.True(GameStart.runUntil(() => _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.isInited));
            GameStart.login("team_new_tester", "secret");
            Assert.True(GameStart.runUntil(() => WCGGUISceneMain.instance.isInited));
            LANRARIABattleTeamSetting teams = WCGSingleton<LANRARIABattleTeamSetting>.instance;
            Assert.Null(teams.LastRaceTeam);
            // Race 2000's card and hero 110, and race 1's card and hero 105, unlocked
            Assert.True(GameStart.receive(_unlocked(103)));
            Assert.True(GameStart.receive(_unlocked(110)));
            Assert.True(GameStart.receive(_unlocked(101)));
            Assert.True(GameStart.receive(_unlocked(105)));

            // With no saved lineup the team window of the ranked solo fight opens on race 2000's tab
            GameStart.click(WCGGGUIWndMain.instance.wnd.btnQualifying);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndQualifying.instance.isShow));
            GameStart.click(WCGGGUIWndQualifying.instance.wnd.btnFightList[0].btnSelect);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndTeam.instance.isShow));
            WCGGGUIMonoTeam team = WCGGGUIWndTeam.instance.wnd;
            Assert.True(team.raceTabList[1].tgeSelect.isOn);
            GameStart.click(Assert.Single(team.raceArmsGridList[0].gridAreaUIObj.GetComponentsInChildren<WCGGGUIMonoCommonActorItem>()).btnSelect);
            // Fight: the ranked fight takes a hero, so a lineup with none is refused with the tip and nothing is saved
            GameStart.click(team.btnFight);
            Assert.Equal("Select a hero.", WCGGGUIWndCenterTips.instance.wnd.txtInfoObj.text.text);
            Assert.False(WCGSingleton<WCGPGUIWndMes_TwoBtn>.instance.isShow);
            Assert.Null(teams.LastRaceTeam);
            // Race 1's tab: its hero grid lists its heroes, 105 first (by their icons); the Footman and hero 105 picked, the hero into the team's hero grid
            GameStart.click(team.raceTabList[0].btnSelect);
            WCGGGUIMonoCommonActorItem[] heroFaces = team.raceArmsGridList[3].gridAreaUIObj.GetComponentsInChildren<WCGGGUIMonoCommonActorItem>();
            Assert.Equal(new[] { "tex_1_105", "tex_1_130", "tex_1_140" }, System.Array.ConvertAll(heroFaces, _face => _face.imgArms.texture?.name));
            // Hero 105's detail button opens its card info: its name, its attributes (the attack's named by its attack type) and its chips toward level 2; closed, the team window shows again, on its last race's tab (2000) as it opened
            GameStart.click(heroFaces[0].btnDetail);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndCardInfo.instance.isShow));
            WCGGGUIMonoCardInfo info = WCGGGUIWndCardInfo.instance.wnd;
            Assert.Equal(("Hero", "0/20"), (info.txtName.text, info.txtChipProgress.text));
            Assert.Equal(new[] { "HP", "Normal Attack", "Move Speed" }, CardTests._attributes(info.monoPropertyGrid));
            GameStart.click(info.btnClose);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndTeam.instance.isShow));
            Assert.True(team.raceTabList[1].tgeSelect.isOn);
            // There the Archer and its race's hero 110 picked, the hero into the team's hero grid
            GameStart.click(Assert.Single(team.raceArmsGridList[0].gridAreaUIObj.GetComponentsInChildren<WCGGGUIMonoCommonActorItem>()).btnSelect);
            GameStart.click(Assert.Single(team.raceArmsGridList[3].gridAreaUIObj.GetComponentsInChildren<WCGGGUIMonoCommonActorItem>()).btnSelect);
            Assert.Equal("tex_1_110", Assert.Single(team.teamHeroGrid.itemContainer.GetComponentsInChildren<WCGGGUIMonoCommonActorItem>()).imgArms.texture?.name);
            // Fight: a lineup short of the dungeon's maximum asks first; OK saves it, the unit and the hero, and fights with both in the match request, back to the main screen
            GameStart.click(team.btnFight);
            Assert.True(GameStart.runUntil(() => WCGSingleton<WCGPGUIWndMes_TwoBtn>.instance.isShow));
            GameStart.click(WCGSingleton<WCGPGUIWndMes_TwoBtn>.instance.wnd.rightBtn);
            Common_Lineup sent = MatchTests.lastSentOf<OBLANOR.p002_MatchOp.OBLANOR_002_001_ReqStartNormalMatch>().getLineupInfo();
            Assert.Equal((2000L, 103L, 110L), (sent.getRaceId(), Assert.Single(sent.getActorList()).getActorId(), Assert.Single(sent.getHeroActorList()).getActorId()));
            Assert.Equal((2000L, 103L, 110L), (teams.LastRaceTeam.RaceId, Assert.Single(teams.LastRaceTeam.ActorIds), Assert.Single(teams.LastRaceTeam.HeroIds)));
            Assert.True(GameStart.runUntil(() => WCGGUISceneMain.instance.isInited && WCGGGUIWndMain.instance.isShow));

            WCGSingleton<WCGGame>.instance.relogin();
            Assert.True(GameStart.runUntil(() => _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.isInited));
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
            OBLANOR.p017_CasualOp.ZALSALIO_017_003_RetQueryCardChoices choices = _cardChoices();
            Assert.True(GameStart.receive(choices));
            Assert.Equal(1, draft.SelectedRace);
            Assert.Equal(101, draft.PendingSelectItems[0].getActorId());
            Assert.Empty(draft.CurSelectedCards);

            // The chosen card comes as an added card (an army card, so not a hero), then the draft ends
            OBLANOR.p017_CasualOp.ZALSALIO_017_051_OnRandCardAdded added = new OBLANOR.p017_CasualOp.ZALSALIO_017_051_OnRandCardAdded();
            added.setActorInfo(draft.PendingSelectItems[0]);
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
