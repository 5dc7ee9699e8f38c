using UnityEngine;
using Xunit;

namespace Tests.Jobs
{
    /// <summary>Settings: the main window's options and their quality toggles, the settings window from the main screen's top bar, its quick messages tab (the reset to the defaults, kept by the game server and offered in a 2v2 battle's quick chat) and its sign out.</summary>
    [Collection("ALMonoTaskMgr")]
    public class SettingsTests
    {
        [Fact]
        public void QuickMessagesTabOfTheSettingsShowsTheQuickMessageEditor()
        {
            GameStart.login("settings_tester", "secret");
            Assert.True(GameStart.runUntil(() => WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID == WCGGSClientListener.instance.UID && WCGGUISceneMain.instance.isInited));
            // The main window's options: of the quality toggles only the one clicked is on
            Assert.True(GameStart.runUntil(() => WCGGGUIWndMain.instance.isShow));
            GameStart.click(WCGGGUIWndMain.instance.wnd.settingBtn);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndSetOption.instance.isShow));
            WCGGGUIMonoSetOption options = WCGGGUIWndSetOption.instance.wnd;
            UnityEngine.UI.Toggle[] quality = { options.qualityLow, options.qualityMid, options.qualityHight };
            UnityEngine.GameObject[] qualityBtns = { options.qualityLowBtn, options.qualityMidBtn, options.qualityHightBtn };
            for (int i = 0; i < quality.Length; i++)
            {
                GameStart.click(qualityBtns[i]);
                Assert.Equal(new[] { quality[i] }, System.Array.FindAll(quality, _toggle => _toggle.isOn));
            }
            GameStart.click(options.closeBtn);
            Assert.True(GameStart.runUntil(() => !WCGGGUIWndSetOption.instance.isShow));
            GameStart.click(WCGGGUIWndMainTopBar.instance.wnd.settingsBtn);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndSettings.instance.isShow && WCGGGUIWndSettingsBasic.instance.isShow));
            Assert.Equal("English", WCGGGUIWndSettingsBasic.instance.wnd.languageText.text);
            _assertSelectedTab(EWCGSettingsType.BASIC);
            // No tab has anything to count: none shows a red badge
            Assert.DoesNotContain(WCGGGUIWndSettings.instance.wnd.tabList, _tab => _tab.redTip.gameObject.activeInHierarchy);
            GameStart.click(Assert.Single(WCGGGUIWndSettings.instance.wnd.tabList, _tab => EWCGSettingsType.QUICK_MSG == _tab.type).clickBtn);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndEditQuickMessage.instance.isShow && !WCGGGUIWndSettingsBasic.instance.isShow));
            _assertSelectedTab(EWCGSettingsType.QUICK_MSG);
            // The editor opens on its defense tab; each type's tab lists that type's messages
            WCGGGUIMonoEditQuickMessage editor = WCGGGUIWndEditQuickMessage.instance.wnd;
            Assert.Equal(new[] { "Defend our main city!", "I need help!", "Fall back!" }, quickMessages(editor.monoQuickMessageGrid));
            GameStart.click(Assert.Single(editor.monoTabList, _tab => EWCGQuickMessageType.ATTACK == _tab.type).monoTab.btnSelect);
            Assert.Equal(new[] { "Attack now!", "Follow me!", "Hit their main city!" }, quickMessages(editor.monoQuickMessageGrid));
            GameStart.click(Assert.Single(editor.monoTabList, _tab => EWCGQuickMessageType.COMMUNICATION == _tab.type).monoTab.btnSelect);
            Assert.Equal(new[] { "Good game!", "Thank you!", "Sorry!" }, quickMessages(editor.monoQuickMessageGrid));
            // Its tabs show no red badge, its lists no item template
            Assert.DoesNotContain(editor.monoTabList, _tab => _tab.monoTab.monoRedTip.gameObject.activeInHierarchy);
            Assert.False(GameStart.templateShown(editor));
            // A new account's six slots stand empty; the reset to the defaults, confirmed, fills them with
            // the list that the game server keeps
            Assert.Equal(6, editor.monoSelectedGrid.itemContainer.GetComponentsInChildren<WCGGGUIMonoSelectedQuickMessageItem>().Count(_slot => string.IsNullOrEmpty(_slot.txtMessage.text)));
            GameStart.click(editor.btnReset);
            GameStart.click(WCGSingleton<WCGPGUIWndMes_TwoBtn>.instance.wnd.rightBtn);
            Assert.True(GameStart.runUntil(() => "Thank you!" == editor.monoSelectedGrid.itemContainer.GetComponentsInChildren<WCGGGUIMonoSelectedQuickMessageItem>()[5].txtMessage.text));
            // The return button goes back as the window queue does: the settings close
            GameStart.click(WCGGGUIWndSettings.instance.wnd.returnBtn);
            Assert.True(GameStart.runUntil(() => !WCGGGUIWndSettings.instance.isShow && !WCGGGUIWndEditQuickMessage.instance.isShow));

            // The basic tab's sign out, confirmed, goes to the login screen; after a new login the top bar's
            // mailbox closes to the main screen, not to the earlier session's settings
            GameStart.click(WCGGGUIWndMainTopBar.instance.wnd.settingsBtn);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndSettingsBasic.instance.isShow));
            GameStart.click(WCGGGUIWndSettingsBasic.instance.wnd.signOutbtn);
            GameStart.click(WCGSingleton<WCGPGUIWndMes_TwoBtn>.instance.wnd.leftBtn);
            Assert.True(GameStart.runUntil(() => WCGPlayer.isLoginShown));
            GameStart.loginNew("settings_tester", "secret");
            Assert.True(GameStart.runUntil(() => WCGGUISceneMain.instance.isInited && WCGGGUIWndMainTopBar.instance.isShow));
            GameStart.click(WCGGGUIWndMainTopBar.instance.wnd.emailMonoInfo.mailSystemBtn);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndEmail.instance.isShow));
            GameStart.click(WCGGGUIWndEmail.instance.wnd.closeBtn);
            Assert.True(GameStart.runUntil(() => !WCGGGUIWndEmail.instance.isShow && WCGGGUIWndMain.instance.isShow));
            Assert.False(WCGGGUIWndSettings.instance.isShow);

            // In a 2v2 battle, after a new login, the quick chat's text tab offers the kept messages, and
            // the one clicked goes out
            BattleTests._enterRoom("settings_tester", 3, 4);
            try
            {
                Assert.True(GameStart.receive(new ZALSALIO.p010_BattleOp.ZALSALIO_010_001_RetBattleInitInfo()));
                GameStart.click(WCGGGUIWndBattleTopBar.instance.wnd.communicationBtn);
                WCGGGUIMonoBattleCommunication chat = WCGGGUIWndBattleCommunication.instance.wnd;
                GameStart.click(Assert.Single(chat.monoTabList, _tab => EWCGBattleCommunicationType.TEXT_MESSAGE == _tab.type).monoTab.btnSelect);
                Assert.Equal(new[] { "Attack now!", "Follow me!", "Defend our main city!", "I need help!", "Good game!", "Thank you!" }, quickMessages(chat.monoQuickMessageGrid));
                GameStart.click(chat.monoQuickMessageGrid.itemContainer.GetComponentsInChildren<WCGGGUIMonoCommonSelectButton>()[4].btnSelect);
                Assert.Equal(301, MatchTests.lastSent<OBLANOR.p010_BattleOp.OBLANOR_010_039_SendBattleQuickMessage>().getMessageId());
                Assert.False(WCGGGUIWndBattleCommunication.instance.isShow);
            }
            finally
            {
                _AWCGGStageBattle.instance.QuitBattle();
                Assert.True(GameStart.runUntil(() => null == _AWCGGStageBattle.instance, 50));
            }
        }

        /// <summary>Only the tab of _type shows its selected face, the others their normal face.</summary>
        private static void _assertSelectedTab(EWCGSettingsType _type)
        {
            foreach (WCGGGUIMonoSettingsTab tab in WCGGGUIWndSettings.instance.wnd.tabList)
            {
                Assert.Equal(_type == tab.type ? Vector3.one : Vector3.zero, tab.highlight.transform.localScale);
                Assert.Equal(_type == tab.type ? Vector3.zero : Vector3.one, tab.normal.transform.localScale);
            }
        }

        /// <summary>The texts of the shown messages of a quick message grid.</summary>
        internal static string[] quickMessages(WCGGGUIMonoCommonSelectButtonGrid _grid)
        {
            return _grid.itemContainer.GetComponentsInChildren<WCGGGUIMonoCommonSelectButton>().Select(_item => _item.txtTogBg.text).ToArray();
        }
    }
}
