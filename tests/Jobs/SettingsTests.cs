using Xunit;

namespace Tests.Jobs
{
    /// <summary>Settings (job 25): the settings window from the main screen's top bar, and its quick messages tab.</summary>
    [Collection("ALMonoTaskMgr")]
    public class SettingsTests
    {
        [Fact]
        public void QuickMessagesTabOfTheSettingsShowsTheQuickMessageEditor()
        {
            GameStart.login("settings_tester", "secret");
            Assert.True(GameStart.runUntil(() => WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID == WCGGSClientListener.instance.UID && WCGGUISceneMain.instance.isInited));
            GameStart.click(WCGGGUIWndMainTopBar.instance.wnd.settingsBtn);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndSettings.instance.isShow && WCGGGUIWndSettingsBasic.instance.isShow));
            Assert.Equal("English", WCGGGUIWndSettingsBasic.instance.wnd.languageText.text);
            GameStart.click(Assert.Single(WCGGGUIWndSettings.instance.wnd.tabList, _tab => EWCGSettingsType.QUICK_MSG == _tab.type).clickBtn);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndEditQuickMessage.instance.isShow && !WCGGGUIWndSettingsBasic.instance.isShow));
            // The return button goes back as the window queue does: the settings close
            GameStart.click(WCGGGUIWndSettings.instance.wnd.returnBtn);
            Assert.True(GameStart.runUntil(() => !WCGGGUIWndSettings.instance.isShow && !WCGGGUIWndEditQuickMessage.instance.isShow));
        }
    }
}
