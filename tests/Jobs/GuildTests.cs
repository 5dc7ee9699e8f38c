using Common;
using UnityEngine;
using Xunit;
using ZALSALIO.p014_GuildOp;

namespace Tests.Jobs
{
    /// <summary>Guild (job 18): a player with no guild sees the recommended guilds; once the server has him join one, the guild's info shows.</summary>
    [Collection("ALMonoTaskMgr")]
    public class GuildTests
    {
        private static Common_GuildInfo _guild(long _id, string _name)
        {
            Common_GuildInfo guild = new Common_GuildInfo();
            guild.setGuildId(_id);
            guild.setGuildName(_name);
            return guild;
        }

        [Fact]
        public void PlayerWithNoGuildSeesTheRecommendedGuildsAndAfterJoiningTheGuildInfo()
        {
            GameStart.login("guild_tester", "secret");
            Assert.True(GameStart.runUntil(() => WCGGUISceneMain.instance.isInited));
            // What the left bar's guild button queues; the join tab's page asks for the guild list
            WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIWndQueueMainReuseNode(EWCGUIViewType.GUILD));
            Assert.True(GameStart.runUntil(() => WCGGGUIWndGuild.instance.isShow));
            Assert.False(WCGGGUIWndGuildInfo.instance.isShow);
            WCGGGUIAddSceneJoinGuild.instance.switchGuildView(EWCGGuildTabView.JOIN_GUILD);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndGuildJoin.instance.isShow));
            ZALSALIO_014_002_RetQueryGuildList list = new ZALSALIO_014_002_RetQueryGuildList();
            list.getGuildList().Add(_guild(81, "Knights"));
            Assert.True(GameStart.receive(list));
            Transform items = WCGGGUIWndGuildJoin.instance.wnd.monoGuildGrid.itemContainer.transform;
            Assert.Equal(1, items.childCount);
            Assert.Equal("Knights", items.GetChild(0).GetComponent<WCGGGUIMonoGuildItem>().txtName.text);

            // The server's player guild info after a join: the join screen gives way to the guild's info
            ZALSALIO_014_001_RetPlayerGuildInfo info = new ZALSALIO_014_001_RetPlayerGuildInfo();
            info.setGuildInfo(_guild(81, "Knights"));
            Assert.True(GameStart.receive(info));
            Assert.True(WCGSingleton<WCGGuildMgr>.instance.HasGuild());
            Assert.True(GameStart.runUntil(() => WCGGGUIWndGuildInfo.instance.isShow && !WCGGGUIWndGuild.instance.isShow));
            Assert.Equal("Knights", WCGGGUIWndGuildInfo.instance.wnd.txtName.text);

            // No guild left behind (its info listens to the game's card chip changes), and back to
            // the login screen, where the game's other tests find it
            Assert.True(GameStart.receive(new ZALSALIO_014_101_OnRemoveGuild()));
            WCGSingleton<WCGGame>.instance.relogin();
            Assert.True(GameStart.runUntil(() => _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.isInited));
        }

        [Fact]
        public void GuildRemovedByTheServerTakesTheMemberBackToTheMainViewAndTheJoinScreen()
        {
            GameStart.login("guild_tester", "secret");
            Assert.True(GameStart.runUntil(() => WCGGUISceneMain.instance.isInited));
            ZALSALIO_014_001_RetPlayerGuildInfo info = new ZALSALIO_014_001_RetPlayerGuildInfo();
            info.setGuildInfo(_guild(82, "Lancers"));
            Assert.True(GameStart.receive(info));
            WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIWndQueueMainReuseNode(EWCGUIViewType.GUILD));
            Assert.True(GameStart.runUntil(() => WCGGGUIWndGuildInfo.instance.isShow));
            Assert.Equal("Lancers", WCGGGUIWndGuildInfo.instance.wnd.txtName.text);

            Assert.True(GameStart.receive(new ZALSALIO_014_101_OnRemoveGuild()));
            Assert.False(WCGSingleton<WCGGuildMgr>.instance.HasGuild());
            Assert.True(GameStart.runUntil(() => !WCGGGUIWndGuildInfo.instance.isShow && WCGGGUIWndMain.instance.isShow));
            WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIWndQueueMainReuseNode(EWCGUIViewType.GUILD));
            Assert.True(GameStart.runUntil(() => WCGGGUIWndGuild.instance.isShow && !WCGGGUIWndGuildInfo.instance.isShow));

            WCGSingleton<WCGGame>.instance.relogin();
            Assert.True(GameStart.runUntil(() => _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.isInited));
        }
    }
}
