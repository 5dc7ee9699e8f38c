/*
 * Logs test players into the running game and drives its screens through clicks and through server
 * answers handed in directly. The checks cover what the screens show from the game's reference
 * rows. Each test first reaches the main screen through _loginToMain, and the requests the screens
 * send are read back with MatchTests.lastSent. Every test leaves its window, scene or battle in a
 * finally block, so the next test starts from the main or login screen; the language test also
 * restores the first language. Waits go through GameStart.runUntil, and some tests pass it a
 * larger bound.
 */
using Common;
using UnityEngine;
using Xunit;

namespace Tests.Jobs
{
    /// <summary>
    /// The reference rows that the game reads (grades, ranking, player icons, languages, the main
    /// scene), used through the screens that read them.
    /// </summary>
    [Collection("ALMonoTaskMgr")]
    public class ReferenceDataTests
    {
        /// <summary>Logs _user in up to the main screen; the log's errors are handed to _errors.</summary>
        private static void _loginToMain(string _user, List<string> _errors)
        {
            // Only Error-type messages are collected; other log types pass by.
            Application.LogCallback keep = (_text, _stack, _type) =>
            {
                if (LogType.Error == _type)
                {
                    _errors.Add(_text);
                }
            };
            // The handler is removed in finally, so a failed login does not leave it adding to
            // this list during later tests.
            Application.logMessageReceived += keep;
            try
            {
                GameStart.login(_user, "secret");
                // Requiring the player's UID to match the client listener's keeps a previous
                // test's player info from passing the check.
                Assert.True(GameStart.runUntil(() => WCGGUISceneMain.instance.isInited && WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID == WCGGSClientListener.instance.UID));
            }
            finally
            {
                Application.logMessageReceived -= keep;
            }
        }

        [Fact]
        public void LoginFindsTheNewPlayersGradeAndTheMainScene()
        {
            List<string> errors = new List<string>();
            _loginToMain("grade_tester", errors);

            // Errors naming the grades reference object, or a null scene load, would show a
            // missing row for the new player.
            Assert.DoesNotContain(errors, _e => _e.Contains("WCGGradesRefObj") || _e.Contains("load scene null!"));
            Assert.True(_ATWCGBasicTDScene<WCGGTDSceneMain>.instance.isEntered);
        }

        [Fact]
        public void RankingListShowsThePlayersOfTheSeasonRanking()
        {
            _loginToMain("ranking_tester", new List<string>());
            long uid = WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID;

            _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneRanking>.instance.enterScene();
            try
            {
                Assert.True(GameStart.runUntil(() => WCGGGUIWndRanking.instance.isShow));
                MatchTests.lastSent<OBLANOR.p003_NormalOp.OBLANOR_003_008_ReqSeasonRankList>();
                ZALSALIO.p003_NormalOp.ZALSALIO_003_008_RetSeasonRankList ranks = new ZALSALIO.p003_NormalOp.ZALSALIO_003_008_RetSeasonRankList();
                // Each rank comes from the list's size before the add: uid+1 gets 1, uid+2 gets 2
                // and the player gets 3.
                foreach (long player in new long[] { uid + 1, uid + 2, uid })
                {
                    ZALSALIO_RankInfo rank = new ZALSALIO_RankInfo();
                    rank.setRank(ranks.getRankList().Count + 1);
                    rank.setUid(player);
                    rank.setPlayername("player" + player);
                    ranks.addRankList(rank);
                }
                // The answer is handed in as if from the server, after the window's request has
                // been seen.
                Assert.True(GameStart.receive(ranks));

                // One row a player, and no template shown beside them
                List<string> names = new List<WCGGGUIMonoRankingItem>(WCGGGUIWndRanking.instance.wnd.GetComponentsInChildren<WCGGGUIMonoRankingItem>())
                    .ConvertAll(_row => _row.monoPlayerIcon.txtName.text);
                // Rows keep the answer's order, and only the filled rows are found, since the
                // template stays hidden.
                Assert.Equal(new string[] { "player" + (uid + 1), "player" + (uid + 2), "player" + uid }, names);
                Assert.False(GameStart.templateShown(WCGGGUIWndRanking.instance.wnd));
            }
            finally
            {
                _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneRanking>.instance.quitScene();
            }
        }
        [Fact]
        public void BagUsesTheSelectedItemFromItsUseButton()
        {
            _loginToMain("bag_button_tester", new List<string>());
            ZALSALIO.p019_BagItemOp.ZALSALIO_019_001_RetBagItemList list = new ZALSALIO.p019_BagItemOp.ZALSALIO_019_001_RetBagItemList();
            ZALSALIO_BagItemInfo potion = new ZALSALIO_BagItemInfo();
            // Item 2001 with count 1 is the only bag entry, so it is the one selected first.
            potion.setItemId(2001);
            potion.setItemCount(1);
            list.addBagItemInfoList(potion);
            Assert.True(GameStart.receive(list));

            WCGGGUIAddSceneBag.instance.showScene();
            try
            {
                // Both windows must be shown, as the use button lives on the detail bar.
                Assert.True(GameStart.runUntil(() => WCGGGUIWndBag.instance.isShow && WCGGGUIWndBagDetailBar.instance.isShow));
                // The first item is selected: its use button shows and asks the server to use it
                GameObject use = WCGGGUIWndBagDetailBar.instance.wnd.useBtn;
                Assert.True(use.activeSelf);
                GameStart.click(use);
                OBLANOR.p019_BagItemOp.OBLANOR_019_003_ReqBagUseItem req = MatchTests.lastSent<OBLANOR.p019_BagItemOp.OBLANOR_019_003_ReqBagUseItem>();
                // The request carries the selected item's id and a count of 1.
                Assert.Equal(2001, req.getItemId());
                Assert.Equal(1, req.getItemCount());
            }
            finally
            {
                WCGGGUIAddSceneBag.instance.quitScene();
            }
        }

        [Fact]
        public void HeadIconGridListsTheFreeAndOwnedIcons()
        {
            _loginToMain("head_icon_tester", new List<string>());
            // The main screen's player icon opens the own details
            GameStart.click(WCGGGUIWndMain.instance.wnd.monoPlayerIcon.IconBtn);
            try
            {
                Assert.True(GameStart.runUntil(() => WCGGGUIWndPlayerDetailInfo.instance.isShow));
                WCGGGUIMonoHeadIconGrid grid = WCGGGUIWndPlayerDetailInfo.instance.wnd.headIconGridMono;
                // The grid stays hidden until the owned icons come back.
                Assert.False(grid.gameObject.activeSelf);
                // The head icon asks for the owned icons; the server's answer opens the grid: the free ones and icon 3
                GameStart.click(WCGGGUIWndPlayerDetailInfo.instance.wnd.iconBtn);
                MatchTests.lastSent<OBLANOR.p003_NormalOp.OBLANOR_003_010_ReqQueryOwnedIcons>();
                ZALSALIO.p003_NormalOp.ZALSALIO_003_010_RetQueryOwnedIcons owned = new ZALSALIO.p003_NormalOp.ZALSALIO_003_010_RetQueryOwnedIcons();
                owned.addIcons(3);
                // Only icon 3 is owned; the rest of the grid comes from the free icons.
                Assert.True(GameStart.receive(owned));

                Assert.True(grid.gameObject.activeSelf);
                // One item an icon, each showing its texture
                Assert.True(GameStart.runUntil(() => 3 == new List<WCGGGUIMonoCommonHeadIconItem>(grid.gridAreaUIObj.GetComponentsInChildren<WCGGGUIMonoCommonHeadIconItem>()).FindAll(_item => null != _item.imgArms.texture).Count, 20));
            }
            finally
            {
                WCGGGUIAddScenePlayerDetailInfo.instance.quitScene();
            }
        }

        /// <summary>No text shown holds a language key (#*... or $*...).</summary>
        private static void _assertNoKeyShown()
        {
            foreach (UnityEngine.UI.Text text in UnityEngine.Object.FindObjectsOfType<UnityEngine.UI.Text>())
            {
                // Matches "#*" or "$*" anywhere, so an untranslated text such as "#*grade_0"
                // fails.
                Assert.DoesNotMatch(@"[#$]\*", text.text);
            }
        }

        [Fact]
        public void LanguageListOffersTwoLanguagesAndTheOtherRelogsInWithItsTexts()
        {
            _loginToMain("language_tester", new List<string>());
            EWCGLanguage first = WCGGameSetting.instance.getCurrentLanguage();
            // EN_US switches to ZH_CN, and any other first language switches to EN_US.
            EWCGLanguage other = EWCGLanguage.EN_US == first ? EWCGLanguage.ZH_CN : EWCGLanguage.EN_US;
            try
            {
                // Settings, then its language button: one button a language of the general row
                GameStart.click(WCGGGUIWndMainTopBar.instance.wnd.settingsBtn);
                Assert.True(GameStart.runUntil(() => WCGGGUIWndSettingsBasic.instance.isShow));
                GameStart.click(WCGGGUIWndSettingsBasic.instance.wnd.languageBtn);
                Assert.True(GameStart.runUntil(() => WCGGGUIWndLanguageSelect.instance.isShow));
                // Grid slots with empty text are dropped, leaving one button per language in grid
                // order.
                List<WCGGGUIMonoCommonSelectButton> buttons = new List<WCGGGUIMonoCommonSelectButton>(WCGGGUIWndLanguageSelect.instance.wnd.monoGrid.GetComponentsInChildren<WCGGGUIMonoCommonSelectButton>())
                    .FindAll(_btn => _btn.txtTogBg.text.Length > 0);
                Assert.Equal(new string[] { "English", "简体中文" }, buttons.ConvertAll(_btn => _btn.txtTogBg.text));

                // The other language: back to the login screen, and in again with its texts
                GameStart.click(buttons[EWCGLanguage.EN_US == other ? 0 : 1].btnSelect);
                Assert.Equal(other, WCGGameSetting.instance.getCurrentLanguage());
                // The language change sends the game back to the login screen, so the player logs
                // in again.
                Assert.True(GameStart.runUntil(() => WCGPlayer.isLoginShown));
                _loginToMain("language_tester", new List<string>());
                // The grade key now resolves in the new language.
                Assert.Equal(EWCGLanguage.ZH_CN == other ? "新兵" : "Recruit", WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*grade_0"));
                // The PVE chapters' rule in them
                GameStart.click(WCGGGUIWndMain.instance.wnd.btnPVE);
                Assert.True(GameStart.runUntil(() => WCGGGUIWndPVEFight.instance.isShow));
                // TeamTests.ruleOpens checks the rule window's title and text in the new language.
                TeamTests.ruleOpens(WCGGGUIWndPVEFight.instance.wnd.monoRuleButton.btnRule, EWCGLanguage.ZH_CN == other ? "冒险规则" : "Adventure Rules", EWCGLanguage.ZH_CN == other ? "按顺序通关" : "Clear each");
                GameStart.click(WCGGGUIWndPVEFight.instance.wnd.returnBtn);
                Assert.True(GameStart.runUntil(() => WCGGGUIWndMain.instance.isShow));

                // The main screen, each settings tab and the sign out box show its texts, no key
                _assertNoKeyShown();
                // The top bar's ping, loaded before the change, at its next update: the server's heartbeat answer
                ZALSALIO.p001_BasicOp.ZALSALIO_001_002_HeartPack heart = new ZALSALIO.p001_BasicOp.ZALSALIO_001_002_HeartPack();
                // This answer makes the top bar update its ping text. The text's prefix must be in
                // the new language, even though the bar was loaded before the change.
                heart.setClientTimeTag(GarvaFen.ALCommon.getNowTimeMill());
                Assert.True(GameStart.receive(heart));
                Assert.StartsWith(EWCGLanguage.ZH_CN == other ? "延迟" : "Ping", WCGGGUIWndMainTopBar.instance.wnd.monoFpsAndPingSubWnd.pingText.text);
                GameStart.click(WCGGGUIWndMainTopBar.instance.wnd.settingsBtn);
                Assert.True(GameStart.runUntil(() => WCGGGUIWndSettingsBasic.instance.isShow));
                Assert.Equal(EWCGLanguage.ZH_CN == other ? "简体中文" : "English", WCGGGUIWndSettingsBasic.instance.wnd.languageText.text);
                // The tabs go PUSH, QUICK_MSG, then BASIC; ending on BASIC leaves the window with
                // the sign out button shown.
                foreach ((EWCGSettingsType type, Func<bool> isShow) in new (EWCGSettingsType, Func<bool>)[] { (EWCGSettingsType.PUSH, () => WCGGGUIWndSettingsPush.instance.isShow),
                    (EWCGSettingsType.QUICK_MSG, () => WCGGGUIWndEditQuickMessage.instance.isShow), (EWCGSettingsType.BASIC, () => WCGGGUIWndSettingsBasic.instance.isShow) })
                {
                    // Assert.Single requires exactly one tab of this type and clicks it.
                    GameStart.click(Assert.Single(WCGGGUIWndSettings.instance.wnd.tabList, _tab => type == _tab.type).clickBtn);
                    Assert.True(GameStart.runUntil(isShow));
                    _assertNoKeyShown();
                }
                GameStart.click(WCGGGUIWndSettingsBasic.instance.wnd.signOutbtn);
                Assert.True(GameStart.runUntil(() => WCGSingleton<WCGPGUIWndMes_TwoBtn>.instance.isShow));
                Assert.Equal(EWCGLanguage.ZH_CN == other ? "确定要退出登录吗？" : "Log out?", WCGSingleton<WCGPGUIWndMes_TwoBtn>.instance.wnd.textLabel.text);
                _assertNoKeyShown();
                GameStart.click(WCGSingleton<WCGPGUIWndMes_TwoBtn>.instance.wnd.rightBtn);
            }
            finally
            {
                // Restores and applies the first language, then waits for the login screen the
                // change brings up, so later tests log in as usual.
                WCGGameSetting.instance.setCurrentLanguage(first);
                WCGSingleton<WCGGame>.instance.onLanguageChanged();
                Assert.True(GameStart.runUntil(() => WCGPlayer.isLoginShown));
            }
        }
        [Fact]
        public void PVEChapterShowsItsLevelAtTheLevelsPlace()
        {
            _loginToMain("pve_chapter_tester", new List<string>());
            try
            {
                // The main window's PVE button opens the first chapter with its levels in their places
                GameStart.click(WCGGGUIWndMain.instance.wnd.btnPVE);
                Assert.True(GameStart.runUntil(() => WCGGGUIWndPVEFight.instance.isShow));
                // Only the active level items count; the inactive ones are unused slots.
                List<WCGGGUIMonoPVEFightLevelItem> levels = WCGGGUIWndPVEFight.instance.wnd.pveLevelItemList.FindAll(_item => _item.gameObject.activeSelf);
                Assert.Equal(2, levels.Count);
                Assert.Equal(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*pve_level_1"), levels[0].levelText.text);
                // The levels sit at their places, here 120 and 240 across, both at -40 down.
                Assert.Equal(new Vector3(120, -40, 0), levels[0].transform.localPosition);
                Assert.Equal(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*pve_level_2"), levels[1].levelText.text);
                Assert.Equal(new Vector3(240, -40, 0), levels[1].transform.localPosition);
            }
            finally
            {
                // Entering the main UI scene again leaves the chapter window, even after a failed
                // assert.
                _ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterScene();
            }
        }
        [Fact]
        public void TwoVersusTwoBattleTurnsTheVoiceSwitchOn()
        {
            // The matched room of dungeon 3: two players a camp
            BattleTests._enterRoom("voice_2v2_tester", 3, 4);
            try
            {
                // The player's camp holds its group and its mate's; the server's init info shows the battle's windows
                Assert.Equal(new int[] { 1, 3 }, _AWCGGStageBattle.instance.BattleMgr.SelfTeam.campInfo.campObj.group_list);
                // An init answer with no fields set is enough to bring up the battle's windows.
                Assert.True(GameStart.receive(new ZALSALIO.p010_BattleOp.ZALSALIO_010_001_RetBattleInitInfo()));
                Assert.True(WCGGGUIWndBattleVoiceBar.instance.isShow);
                Assert.True(WCGGGUIWndBattleVoiceBar.instance.isEnable);
                // In a two versus two room the voice starts switched on, not just shown.
                Assert.True(WCGGGUIWndBattleVoiceBar.instance.wnd.voice.GoEnableVoice.activeSelf);
            }
            finally
            {
                _AWCGGStageBattle.instance.QuitBattle();
                // Waits until the stage instance is gone, so the next test starts outside any
                // battle.
                Assert.True(GameStart.runUntil(() => null == _AWCGGStageBattle.instance, 50));
            }
        }
        [Fact]
        public void TestBattleUnitsOfBothSidesFightUntilOneDies()
        {
            _loginToMain("fight_tester", new List<string>());
            WCGGStageBattleTest stage = WCGGStageBattleTest.enterBattleStage(1);
            // Loading the test stage can take long, hence the bound of 300.
            Assert.True(GameStart.runUntil(() => stage.isInited, 300));
            try
            {
                WCGBattleMgr battle = stage.BattleMgr;
                List<WCGActorLogic> selfUnits = new List<WCGActorLogic>();
                List<WCGActorLogic> enemyUnits = new List<WCGActorLogic>();
                // Team 1 fills selfUnits and team 2 fills enemyUnits; each must hold a single
                // unit.
                battle.GetActorList(battle.GetTeam(1), 101L, selfUnits);
                battle.GetActorList(battle.GetTeam(2), 101L, enemyUnits);
                WCGActorLogic self = Assert.Single(selfUnits);
                WCGActorLogic enemy = Assert.Single(enemyUnits);
                Assert.Equal(100, self.valueMgr.MaxHP);
                Assert.Equal(100, enemy.valueMgr.HP);

                // Started, each unit's AI attacks the other: both lose HP and one of them dies
                GameStart.click(WCGGGUIWndTestBattle.instance.wnd.btnStartAll);
                // Polls with a bound of 2000 until either unit's HP reaches 0.
                Assert.True(GameStart.runUntil(() => self.valueMgr.HP <= 0 || enemy.valueMgr.HP <= 0, 2000));
                // Both values below 100 show that each side attacked, not only the winner.
                Assert.True(self.valueMgr.HP < 100 && enemy.valueMgr.HP < 100);
                Assert.True(self.IsDeath() || enemy.IsDeath());
            }
            finally
            {
                stage.QuitBattle();
                Assert.True(GameStart.runUntil(() => null == _AWCGGStageBattle.instance, 50));
            }
        }
        [Fact]
        public void DailyFirstVictoryShowsTheRewardsOfThePlayersLevel()
        {
            _loginToMain("first_win_tester", new List<string>());
            // The server's first win state: not won yet today, at level 1
            ZALSALIO.p003_NormalOp.ZALSALIO_003_025_RetDailyMatchFirstWinLvlReward state = new ZALSALIO.p003_NormalOp.ZALSALIO_003_025_RetDailyMatchFirstWinLvlReward();
            // NO_FINISHED at level 1 makes the window show level 1's first win rewards.
            state.setState((int)EWCGDailyFirstWinState.NO_FINISHED);
            state.setFinishLvl(1);
            Assert.True(GameStart.receive(state));

            GameStart.click(WCGGGUIWndMainRightBar.instance.wnd.btnDailyFirstVictory);
            try
            {
                Assert.True(GameStart.runUntil(() => WCGGGUIWndDailyFirstVictory.instance.isShow));
                // The grid shows the rewards of level 1's first win reward: the gems and the potion
                Assert.Equal(2, new List<WCGGGUIMonoTaskRewardItem>(WCGGGUIWndDailyFirstVictory.instance.wnd.monoGrid.GetComponentsInChildren<WCGGGUIMonoTaskRewardItem>())
                    .FindAll(_item => _item.monoItem.txtNum.text.Length > 0).Count);
                Assert.False(GameStart.templateShown(WCGGGUIWndDailyFirstVictory.instance.wnd));
            }
            finally
            {
                // Rolls the UI queue back as an Esc press would, closing the window.
                WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
            }
        }
    }
}
