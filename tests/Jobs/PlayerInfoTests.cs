using Xunit;
using ZALSALIO.p003_NormalOp;

namespace Tests.Jobs
{
    /// <summary>Player info: the own player's details and their rule (in English and 简体中文), a change of name through them (a random one in 简体中文), and another player's details, with only the buttons for whom they show, his lineups by race and his race win rates.</summary>
    [Collection("ALMonoTaskMgr")]
    public class PlayerInfoTests
    {
        public PlayerInfoTests()
        {
            GameStart.start();
        }

        [Fact]
        public void PlayerDetailsShowTheNameThatTheRenameChanges()
        {
            // From the login screen, as a player logs in (a test before may have left the main stage)
            if (!WCGPStageLogin.instance.isEntered)
            {
                WCGSingleton<WCGGame>.instance.relogin();
            }
            Assert.True(GameStart.runUntil(() => _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.isInited));
            GameStart.login("info_tester", "secret");
            Assert.True(GameStart.runUntil(() => WCGGUISceneMain.instance.isInited));
            // The lineups the game asks for at login: race 1 of two cards, the selected race
            ZALSALIO_003_006_RetQueryLineups lineups = new ZALSALIO_003_006_RetQueryLineups();
            lineups.addLineups(_lineup(1, 101, 102).getLineUp());
            lineups.setSelectedRace(1);
            Assert.True(GameStart.receive(lineups));

            // What the player icon of the battle window calls
            WCGSingleton<WCGPlayerMgr>.instance.showPlayerInfoDetail();
            Assert.True(GameStart.runUntil(() => WCGGGUIWndPlayerDetailInfo.instance.isShow));
            WCGGGUIMonoPlayerDetailInfo details = WCGGGUIWndPlayerDetailInfo.instance.wnd;
            Assert.Equal("info_tester", details.nameText.text);
            // Its rule button tells the screen's rule
            TeamTests.ruleOpens(details.monoRuleButton.btnRule, "Profile Rules", "Battles give EXP");

            // The rename button opens the name panel; a new name is asked of the server, whose answer sets it
            WCGGGUIMonoChangePlayerName change = details.changePlayerNameMono;
            Assert.False(change.gameObject.activeSelf);
            GameStart.click(details.changeNameBtn);
            Assert.True(change.gameObject.activeSelf);
            change.userName.text = "Renamed";
            GameStart.click(change.comfirmBtn);
            ZALSALIO_003_004_RetRename renamed = new ZALSALIO_003_004_RetRename();
            renamed.setNewName("Renamed");
            Assert.True(GameStart.receive(renamed));

            Assert.Equal("Renamed", WCGSingleton<WCGPlayerMgr>.instance.playerInfo.PlayerName);
            Assert.Equal("Renamed", details.nameText.text);
            Assert.False(change.gameObject.activeSelf);
            // Counted by the server, the first rename was the free one: a second shows its gem price, asks it and, confirmed, is asked of the server
            Assert.True(GameStart.receive(ShopJobTests._paramUpdate(EWCGPlayerParam.RENAME_COUNT, 1)));
            Assert.True(GameStart.receive(ShopJobTests._gems(100)));
            GameStart.click(details.changeNameBtn);
            Assert.Equal("100", change.changeNameText.text);
            change.userName.text = "Again";
            GameStart.click(change.comfirmBtn);
            Assert.True(GameStart.runUntil(() => WCGSingleton<WCGPGUIWndMes_TwoBtn>.instance.isShow));
            Assert.Equal("Pay 100 Gems?", WCGSingleton<WCGPGUIWndMes_TwoBtn>.instance.wnd.textLabel.text);
            GameStart.click(WCGSingleton<WCGPGUIWndMes_TwoBtn>.instance.wnd.rightBtn);
            Assert.Equal("Again", MatchTests.lastSent<OBLANOR.p003_NormalOp.OBLANOR_003_004_ReqRename>().getNewName());
            // The head button asks for the owned icons; the answer (icon 3 and the two free ones) lists three, the race setting
            // its two cards, no item template beside them
            GameStart.click(details.iconBtn);
            ZALSALIO_003_010_RetQueryOwnedIcons icons = new ZALSALIO_003_010_RetQueryOwnedIcons();
            icons.addIcons(3);
            Assert.True(GameStart.receive(icons));
            Assert.Equal(3, details.headIconGridMono.GetComponentsInChildren<WCGGGUIMonoCommonHeadIconItem>().Length);
            Assert.Equal(2, details.playerRaceSettingGridMono.itemContainer.transform.childCount);
            Assert.False(GameStart.templateShown(details));
            GameStart.click(details.btnClose);
            Assert.False(WCGGGUIAddScenePlayerDetailInfo.instance.isEntered);

            // Back to the login screen, where the game's other tests find it
            WCGSingleton<WCGGame>.instance.relogin();
            Assert.True(GameStart.runUntil(() => _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.isInited));
        }

        /// <summary>A saved lineup of team config 1 as the server gives it: the race and its cards.</summary>
        internal static Common.ZALSALIO_PlayerCommonLineup _lineup(long _raceId, params long[] _cards)
        {
            Common.ZALSALIO_PlayerCommonLineup saved = new Common.ZALSALIO_PlayerCommonLineup();
            saved.setTeamConfigID(1);
            saved.getLineUp().setRaceId(_raceId);
            foreach (long id in _cards)
            {
                Common.Common_ActorInfo card = new Common.Common_ActorInfo();
                card.setActorId(id);
                saved.getLineUp().addActorList(card);
            }
            return saved;
        }

        [Fact]
        public void RandomNameInSimplifiedChineseFillsTheNameThatIsThenTaken()
        {
            GameStart.login("random_name_tester", "secret");
            Assert.True(GameStart.runUntil(() => WCGGUISceneMain.instance.isInited && WCGGGUIWndMainTopBar.instance.isShow));
            EWCGLanguage first = WCGGameSetting.instance.getCurrentLanguage();
            try
            {
                // The settings' language list, 简体中文: back to the login screen, and in again
                GameStart.click(WCGGGUIWndMainTopBar.instance.wnd.settingsBtn);
                Assert.True(GameStart.runUntil(() => WCGGGUIWndSettingsBasic.instance.isShow));
                GameStart.click(WCGGGUIWndSettingsBasic.instance.wnd.languageBtn);
                Assert.True(GameStart.runUntil(() => WCGGGUIWndLanguageSelect.instance.isShow));
                // A button for each language shown, no item template beside them
                Assert.Equal(WCGSingleton<WCGRefCoreMgr>.instance.general.show_lang_list.Count, WCGGGUIWndLanguageSelect.instance.wnd.monoGrid.GetComponentsInChildren<WCGGGUIMonoCommonSelectButton>().Length);
                Assert.False(GameStart.templateShown(WCGGGUIWndLanguageSelect.instance.wnd));
                GameStart.click(Assert.Single(WCGGGUIWndLanguageSelect.instance.wnd.monoGrid.GetComponentsInChildren<WCGGGUIMonoCommonSelectButton>(), _btn => "简体中文" == _btn.txtTogBg.text).btnSelect);
                Assert.True(GameStart.runUntil(() => WCGPlayer.isLoginShown));
                GameStart.loginNew("random_name_tester", "secret");
                Assert.True(GameStart.runUntil(() => WCGGUISceneMain.instance.isInited && WCGGGUIWndMain.instance.isShow));

                // The main window's player icon, then the rename button: Random fills the name, not always the same
                GameStart.click(WCGGGUIWndMain.instance.wnd.monoPlayerIcon.IconBtn);
                Assert.True(GameStart.runUntil(() => WCGGGUIWndPlayerDetailInfo.instance.isShow));
                WCGGGUIMonoPlayerDetailInfo details = WCGGGUIWndPlayerDetailInfo.instance.wnd;
                // Its rule button tells the screen's rule in 简体中文
                TeamTests.ruleOpens(details.monoRuleButton.btnRule, "个人资料规则", "战斗可获得经验");
                WCGGGUIMonoChangePlayerName change = details.changePlayerNameMono;
                GameStart.click(details.changeNameBtn);
                Assert.True(change.randomBtn.activeInHierarchy);
                HashSet<string> names = new HashSet<string>();
                for (int i = 0; i < 10; i++)
                {
                    GameStart.click(change.randomBtn);
                    Assert.False(string.IsNullOrEmpty(change.userName.text));
                    names.Add(change.userName.text);
                }
                Assert.True(names.Count > 1);

                // The name passes the rules and is asked of the server, whose answer sets it
                string name = change.userName.text;
                GameStart.click(change.comfirmBtn);
                Assert.Equal(name, MatchTests.lastSent<OBLANOR.p003_NormalOp.OBLANOR_003_004_ReqRename>().getNewName());
                ZALSALIO_003_004_RetRename renamed = new ZALSALIO_003_004_RetRename();
                renamed.setNewName(name);
                Assert.True(GameStart.receive(renamed));
                Assert.Equal(name, details.nameText.text);
                GameStart.click(details.btnClose);
            }
            finally
            {
                WCGGameSetting.instance.setCurrentLanguage(first);
                WCGSingleton<WCGGame>.instance.onLanguageChanged();
                Assert.True(GameStart.runUntil(() => WCGPlayer.isLoginShown));
            }
        }

        [Fact]
        public void AnotherPlayersDetailsLookedUpOnTheFriendScreenShowHisNameLineupsAndRaceWinRates()
        {
            if (!WCGPStageLogin.instance.isEntered)
            {
                WCGSingleton<WCGGame>.instance.relogin();
            }
            Assert.True(GameStart.runUntil(() => _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.isInited));
            GameStart.login("other_info_tester", "secret");
            Assert.True(GameStart.runUntil(() => WCGGUISceneMain.instance.isInited && WCGGGUIWndMainTopBar.instance.isShow));
            // The own details, as the player info window's icon opens them: the rename and head buttons, no guild member's kick or set master
            // (the weekly caps, which the table leaves 0, at 100: exp 0 of 100 shows its bar's not-full mark, silver 100 of 100 its full mark)
            WCGGeneralRefObj general = WCGSingleton<WCGRefCoreMgr>.instance.general;
            general.week_exp_upper_limit = general.week_silver_upper_limit = 100;
            WCGGGUIMonoPlayerDetailsTopBar bar;
            try
            {
                Assert.True(GameStart.receive(ShopJobTests._paramUpdate(EWCGPlayerParam.WEEK_SILVER, 100)));
                WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIAddQueuePlayerDetailsNode());
                Assert.True(GameStart.runUntil(() => WCGGGUIWndPlayerDetails.instance.isShow));
                bar = WCGGGUIWndPlayerDetails.instance.wnd.topBar;
                Assert.True(bar.weeklyExpMono.goShowMaxNoTouch.activeSelf && !bar.weeklyExpMono.goShowMaxTouch.activeSelf);
                Assert.True(!bar.weeklySilverMono.goShowMaxNoTouch.activeSelf && bar.weeklySilverMono.goShowMaxTouch.activeSelf);
                // Shown again with silver 150 and at level 2, the bars whose ratio stays (full, and no exp) show the new numbers
                Assert.True(GameStart.receive(ShopJobTests._paramUpdate(EWCGPlayerParam.WEEK_SILVER, 150)));
                Assert.True(GameStart.receive(ShopJobTests._paramUpdate(EWCGPlayerParam.LEVEL, 2)));
                _ATWCGBasicAdditionUIScene<WCGGGUIAddScenePlayerDetails>.instance.showSelf();
                Assert.Equal(("150/100", "0/200"), (bar.weeklySilverMono.txtValue.text, bar.playerExpMono.txtValue.text));
            }
            finally
            {
                general.week_exp_upper_limit = general.week_silver_upper_limit = 0;
            }
            Assert.True(bar.changeNameBtn.activeInHierarchy && bar.playerHeadBtn.activeInHierarchy);
            Assert.False(bar.kickGuildMemberBtn.activeInHierarchy || bar.setAsGuildMaster.activeInHierarchy);
            GameStart.click(WCGGGUIWndPlayerDetails.instance.wnd.closeBtn);
            Assert.True(GameStart.runUntil(() => !_ATWCGBasicAdditionUIScene<WCGGGUIAddScenePlayerDetails>.instance.isEntered));
            // The friend screen of the top bar's button and that of the main window's own button
            foreach (UnityEngine.GameObject friendBtn in new[] { WCGGGUIWndMainTopBar.instance.wnd.btnFriend, WCGGGUIWndMain.instance.wnd.btnFriend })
            {
                GameStart.click(friendBtn);
                Assert.True(GameStart.runUntil(() => WCGGGUIWndFriend.instance.isShow));

                // The server's answer to a look-up opens the details window of that player
                // (his lineups of team config 1: race 1 two cards, race 2000 one, and his orc 3v3 record: 3 wins, 1 loss)
                ZALSALIO.p001_BasicOp.ZALSALIO_001_006_Inter_PlayerInfo other = new ZALSALIO.p001_BasicOp.ZALSALIO_001_006_Inter_PlayerInfo();
                other.setUid(7701);
                other.setPlayerName("Looked");
                other.addLineups(_lineup(1, 101, 102));
                other.addLineups(_lineup(2000, 103));
                Common.ZALSALIO_BattleStatInfo orcs = new Common.ZALSALIO_BattleStatInfo();
                orcs.setStatType((int)EBattleStastic.LADDER_THREE2THREE_ORC);
                orcs.setWin(3);
                orcs.setLose(1);
                other.addStatList(orcs);
                ZALSALIO.p001_BasicOp.ZALSALIO_001_006_RetLookUpOtherPlayerInfo lookUp = new ZALSALIO.p001_BasicOp.ZALSALIO_001_006_RetLookUpOtherPlayerInfo();
                lookUp.setOtherPlayerInfo(other);
                Assert.True(GameStart.receive(lookUp));
                Assert.True(GameStart.runUntil(() => WCGGGUIWndPlayerDetails.instance.isShow));
                Assert.Equal("Looked", WCGGGUIWndPlayerDetails.instance.wnd.topBar.playerNameText.text);
                // Another's details: no rename, kick or leave
                bar = WCGGGUIWndPlayerDetails.instance.wnd.topBar;
                Assert.False(bar.changeNameBtn.activeInHierarchy || bar.kickGuildMemberBtn.activeInHierarchy || bar.quitGuildBtnOfSelfDetails.activeInHierarchy || bar.quitGuildBtnOfMemberDetails.activeInHierarchy);
                // The season record, lineup and race win rate tabs (no gift key), the season record's selected
                WCGGGUIMonoPlayerDetails details = WCGGGUIWndPlayerDetails.instance.wnd;
                Assert.Equal(new[] { EPlayerDetailsTabType.SEASON_RECORD, EPlayerDetailsTabType.LINEUP, EPlayerDetailsTabType.RACE_WIN_RATE }, details.tabList.FindAll(_t => _t.gameObject.activeInHierarchy).ConvertAll(_t => _t.tabType));
                Assert.Equal(new[] { EPlayerDetailsTabType.SEASON_RECORD }, details.tabList.FindAll(_t => 1 == _t.highlight.transform.localScale.x).ConvertAll(_t => _t.tabType));
                // Nothing new to tell: no tab shows a red badge, nor any race tab of the lineups below
                Assert.DoesNotContain(details.tabList, _t => _t.redTip.gameObject.activeInHierarchy);
                // The lineup tab: 1 vs 1 and 3 vs 3 each select race 1's tab, showing its two cards; race 2000's tab its one card
                GameStart.click(details.tabList.Find(_t => EPlayerDetailsTabType.LINEUP == _t.tabType).clickBtn);
                Assert.True(GameStart.runUntil(() => null != details.subPrefabRoot.GetComponentInChildren<WCGGGUIMonoPlayerDetailsLineupBar>()));
                WCGGGUIMonoPlayerDetailsLineupBar lineups = details.subPrefabRoot.GetComponentInChildren<WCGGGUIMonoPlayerDetailsLineupBar>();
                Assert.Equal(new long[] { 1 }, lineups.raceTabList_1_VS_1.FindAll(_t => 1 == _t.highlight.transform.localScale.x).ConvertAll(_t => _t.raceId));
                Assert.Equal(new long[] { 1 }, lineups.raceTabList_3_VS_3.FindAll(_t => 1 == _t.highlight.transform.localScale.x).ConvertAll(_t => _t.raceId));
                Assert.DoesNotContain(lineups.raceTabList_1_VS_1.Concat(lineups.raceTabList_3_VS_3), _t => _t.redTip.gameObject.activeInHierarchy);
                Assert.Equal(2, lineups._m_wActorGrid_1_VS_1.itemContainer.transform.childCount);
                Assert.Equal(2, lineups._m_wActorGrid_3_VS_3.itemContainer.transform.childCount);
                Assert.False(GameStart.templateShown(lineups));
                GameStart.click(lineups.raceTabList_1_VS_1.Find(_t => 2000 == _t.raceId).clickBtn);
                Assert.True(GameStart.runUntil(() => 1 == lineups._m_wActorGrid_1_VS_1.itemContainer.transform.childCount));
                // The race win rate tab: the orc row 4 games at 75%, the others none
                GameStart.click(details.tabList.Find(_t => EPlayerDetailsTabType.RACE_WIN_RATE == _t.tabType).clickBtn);
                Assert.True(GameStart.runUntil(() => null != details.subPrefabRoot.GetComponentInChildren<WCGGGUIMonoPlayerDetailsRaceRecordBar>()));
                Assert.Equal(new[] { "4 75.0%", "0 0.0%", "0 0.0%" }, details.subPrefabRoot.GetComponentInChildren<WCGGGUIMonoPlayerDetailsRaceRecordBar>().raceItemList.ConvertAll(_row => _row.totalCount.text + " " + _row.winRate.text));
                GameStart.click(WCGGGUIWndPlayerDetails.instance.wnd.closeBtn);
                Assert.True(GameStart.runUntil(() => !_ATWCGBasicAdditionUIScene<WCGGGUIAddScenePlayerDetails>.instance.isEntered));
                GameStart.click(WCGGGUIWndFriend.instance.wnd.btnReturn);
                Assert.True(GameStart.runUntil(() => WCGGGUIWndMain.instance.isShow && !WCGGGUIWndFriend.instance.isShow));
            }

            WCGSingleton<WCGGame>.instance.relogin();
            Assert.True(GameStart.runUntil(() => _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.isInited));
        }

        [Fact]
        public void NamesTheRulesRefuseAndANameTheServerRefusesLeaveTheNameAsItWas()
        {
            if (!WCGPStageLogin.instance.isEntered)
            {
                WCGSingleton<WCGGame>.instance.relogin();
            }
            Assert.True(GameStart.runUntil(() => _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.isInited));
            GameStart.login("rules_tester", "secret");
            Assert.True(GameStart.runUntil(() => WCGGUISceneMain.instance.isInited));
            WCGSingleton<WCGPlayerMgr>.instance.showPlayerInfoDetail();
            Assert.True(GameStart.runUntil(() => WCGGGUIWndPlayerDetailInfo.instance.isShow));
            WCGGGUIMonoPlayerDetailInfo details = WCGGGUIWndPlayerDetailInfo.instance.wnd;
            WCGGGUIMonoChangePlayerName change = details.changePlayerNameMono;
            UnityEngine.UI.Text tip = WCGGGUIWndCenterTips.instance.wnd.txtInfoObj.text;
            GameStart.click(details.changeNameBtn);

            // Names of 2 to 12 letters, other than the own one, go to the server
            change.userName.text = "ThirteenChars";
            GameStart.click(change.comfirmBtn);
            Assert.Equal("The name is too short or too long.", tip.text);
            change.userName.text = "rules_tester";
            GameStart.click(change.comfirmBtn);
            Assert.Equal("The new name is the same as the old one.", tip.text);

            // The server's refusal is told by its code and changes nothing
            ZALSALIO_003_004_RetRename refused = new ZALSALIO_003_004_RetRename();
            refused.setErrCode(3);
            refused.setNewName("Taken");
            Assert.True(GameStart.receive(refused));
            Assert.Equal("That name is taken.", tip.text);
            Assert.Equal("rules_tester", WCGSingleton<WCGPlayerMgr>.instance.playerInfo.PlayerName);

            GameStart.click(details.btnClose);
            WCGSingleton<WCGGame>.instance.relogin();
            Assert.True(GameStart.runUntil(() => _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.isInited));
        }
    }
}
