using UnityEngine;
using Xunit;
using ZALSALIO.p003_NormalOp;

namespace Tests.Jobs
{
    /// <summary>Player info (job 24): the own player's details, a change of name through them (a random one in 简体中文), and another player's details, with only the buttons for whom they show.</summary>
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

            // What the player icon of the battle window calls
            WCGSingleton<WCGPlayerMgr>.instance.showPlayerInfoDetail();
            Assert.True(GameStart.runUntil(() => WCGGGUIWndPlayerDetailInfo.instance.isShow));
            WCGGGUIMonoPlayerDetailInfo details = WCGGGUIWndPlayerDetailInfo.instance.wnd;
            Assert.Equal("info_tester", details.nameText.text);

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
            GameStart.click(details.btnClose);
            Assert.False(WCGGGUIAddScenePlayerDetailInfo.instance.isEntered);

            // Back to the login screen, where the game's other tests find it
            WCGSingleton<WCGGame>.instance.relogin();
            Assert.True(GameStart.runUntil(() => _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.isInited));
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
                GameStart.click(Assert.Single(WCGGGUIWndLanguageSelect.instance.wnd.monoGrid.GetComponentsInChildren<WCGGGUIMonoCommonSelectButton>(), _btn => "简体中文" == _btn.txtTogBg.text).btnSelect);
                Assert.True(GameStart.runUntil(() => WCGPlayer.isLoginShown));
                GameStart.loginNew("random_name_tester", "secret");
                Assert.True(GameStart.runUntil(() => WCGGUISceneMain.instance.isInited && WCGGGUIWndMain.instance.isShow));

                // The main window's player icon, then the rename button: Random fills the name, not always the same
                GameStart.click(WCGGGUIWndMain.instance.wnd.monoPlayerIcon.IconBtn);
                Assert.True(GameStart.runUntil(() => WCGGGUIWndPlayerDetailInfo.instance.isShow));
                WCGGGUIMonoPlayerDetailInfo details = WCGGGUIWndPlayerDetailInfo.instance.wnd;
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
        public void AnotherPlayersDetailsLookedUpOnTheFriendScreenShowHisName()
        {
            if (!WCGPStageLogin.instance.isEntered)
            {
                WCGSingleton<WCGGame>.instance.relogin();
            }
            Assert.True(GameStart.runUntil(() => _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.isInited));
            GameStart.login("other_info_tester", "secret");
            Assert.True(GameStart.runUntil(() => WCGGUISceneMain.instance.isInited && WCGGGUIWndMainTopBar.instance.isShow));
            // The own details, as the player info window's icon opens them: the rename and head buttons, no guild member's kick or set master
            WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIAddQueuePlayerDetailsNode());
            Assert.True(GameStart.runUntil(() => WCGGGUIWndPlayerDetails.instance.isShow));
            WCGGGUIMonoPlayerDetailsTopBar bar = WCGGGUIWndPlayerDetails.instance.wnd.topBar;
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
                ZALSALIO.p001_BasicOp.ZALSALIO_001_006_Inter_PlayerInfo other = new ZALSALIO.p001_BasicOp.ZALSALIO_001_006_Inter_PlayerInfo();
                other.setUid(7701);
                other.setPlayerName("Looked");
                ZALSALIO.p001_BasicOp.ZALSALIO_001_006_RetLookUpOtherPlayerInfo lookUp = new ZALSALIO.p001_BasicOp.ZALSALIO_001_006_RetLookUpOtherPlayerInfo();
                lookUp.setOtherPlayerInfo(other);
                Assert.True(GameStart.receive(lookUp));
                Assert.True(GameStart.runUntil(() => WCGGGUIWndPlayerDetails.instance.isShow));
                Assert.Equal("Looked", WCGGGUIWndPlayerDetails.instance.wnd.topBar.playerNameText.text);
                // Another's details: no rename, kick or leave
                bar = WCGGGUIWndPlayerDetails.instance.wnd.topBar;
                Assert.False(bar.changeNameBtn.activeInHierarchy || bar.kickGuildMemberBtn.activeInHierarchy || bar.quitGuildBtnOfSelfDetails.activeInHierarchy || bar.quitGuildBtnOfMemberDetails.activeInHierarchy);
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
