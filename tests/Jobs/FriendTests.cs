using UnityEngine;
using Xunit;
using ZALSALIO.p007_FriendOp;

namespace Tests.Jobs
{
    /// <summary>Friends: an application shown on the friend screen, agreed by a player with two friends, and the new friend listed; the screen's return leads back to the main screen, and the screen opened again lists the friends.</summary>
    [Collection("ALMonoTaskMgr")]
    public class FriendTests
    {
        private static GameObject _tab(EWCGGUIFriendTabType _type)
        {
            return WCGGGUIWndFriend.instance.wnd.tabMonoList.Find(_t => _t.type == _type).monoTab.btnSelect;
        }

        [Fact]
        public void ApplicationIsAgreedAndTheNewFriendIsListed()
        {
            GameStart.login("friend_tester", "secret");
            Assert.True(GameStart.runUntil(() => WCGGGUIWndMainTopBar.instance.isShow));
            // A started game's empty view queue (the game keeps the earlier tests' nodes across logins)
            WCGSingleton<WCGGUIQueueMgr>.instance.Clear();
            // The top bar's friend button, then the application tab's page
            GameStart.click(WCGGGUIWndMainTopBar.instance.wnd.btnFriend);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndFriend.instance.isShow));
            // The friend list tab shows no red badge (only the application tab's counts)
            Assert.False(WCGGGUIWndFriend.instance.wnd.tabMonoList.Find(_t => _t.type == EWCGGUIFriendTabType.FRIEND).monoTab.monoRedTip.gameObject.activeInHierarchy);
            // Nor its chat pool's template
            Assert.False(GameStart.templateShown(WCGGGUIWndFriend.instance.wnd, "monoChatItem"));
            GameStart.click(_tab(EWCGGUIFriendTabType.APP));
            Assert.True(GameStart.runUntil(() => WCGGGUIWndAddFriend.instance.isShow));

            // The player has two friends already
            foreach ((long uid, string name) in new[] { (7002L, "ally"), (7003L, "buddy") })
            {
                ZALSALIO_007_030_OnAddNewFriend had = new ZALSALIO_007_030_OnAddNewFriend();
                had.setUid(uid);
                had.setName(name);
                Assert.True(GameStart.receive(had));
            }
            ZALSALIO_007_031_OnAddNewApp app = new ZALSALIO_007_031_OnAddNewApp();
            app.setUid(7001);
            app.setName("pal");
            Assert.True(GameStart.receive(app));
            Transform apps = WCGGGUIWndAddFriend.instance.wnd.monoApp.itemContainer.transform;
            Assert.Equal(1, apps.childCount);
            WCGGGUIMonoFriendAppItem appItem = apps.GetChild(0).GetComponent<WCGGGUIMonoFriendAppItem>();
            Assert.Equal("pal", appItem.monoPlayerIcon.txtName.text);
            // A suggested player: each list shows its one item, no item template beside it
            ZALSALIO_007_032_OnAddNewRecommend recommend = new ZALSALIO_007_032_OnAddNewRecommend();
            recommend.setUid(7004);
            recommend.setName("stranger");
            Assert.True(GameStart.receive(recommend));
            Assert.Equal(1, WCGGGUIWndAddFriend.instance.wnd.monoRecommand.itemContainer.transform.childCount);
            Assert.False(GameStart.templateShown(WCGGGUIWndAddFriend.instance.wnd));

            // Agreeing asks the server, which adds the friend and drops the application
            GameStart.click(appItem.btnAgres);
            Assert.Equal(7001, MatchTests.lastSent<OBLANOR.p007_FriendOp.OBLANOR_007_003_ReqAcceptFriendApp>().getUid());
            ZALSALIO_007_030_OnAddNewFriend friend = new ZALSALIO_007_030_OnAddNewFriend();
            friend.setUid(7001);
            friend.setName("pal");
            Assert.True(GameStart.receive(friend));
            ZALSALIO_007_034_OnRemoveOneApp removeApp = new ZALSALIO_007_034_OnRemoveOneApp();
            removeApp.setUid(7001);
            Assert.True(GameStart.receive(removeApp));
            Assert.Empty(WCGSingleton<WCGFriendMgr>.instance.appList);
            Assert.True(GameStart.runUntil(() => 0 == apps.childCount));
            Assert.Equal("The friend request from pal was handled.", WCGGGUIWndCenterTips.instance.wnd.txtInfoObj.text.text);

            // The friend tab's page
            GameStart.click(_tab(EWCGGUIFriendTabType.FRIEND));
            Assert.True(GameStart.runUntil(() => WCGGGUIWndFriendList.instance.isShow));
            Transform friends = WCGGGUIWndFriendList.instance.wnd.monoFriend.itemContainer.transform;
            Assert.Equal(3, friends.childCount);
            Assert.False(GameStart.templateShown(WCGGGUIWndFriendList.instance.wnd));
            Assert.Contains(friends.GetComponentsInChildren<WCGGGUIMonoFriendItem>(), _item => "pal" == _item.monoPlayerIcon.txtName.text);

            // The return shows only the main screen's windows (its tips' too) and takes its view queue node: the top bar's mailbox then closes back to them
            GameStart.click(WCGGGUIWndFriend.instance.wnd.btnReturn);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndMain.instance.isShow && WCGGGUIWndMainTopBar.instance.isShow));
            Assert.False(WCGGGUIWndFriend.instance.isShow || WCGGGUIWndFriendList.instance.isShow);
            Assert.Contains("center_tips", MainScreenTests._shownWindows());
            MainScreenTests._mailboxClosesToTheMainScreen();

            // Opened again, by the top bar and then by the main window's own friend button, the screen lists the friends each time
            foreach (GameObject friendBtn in new[] { WCGGGUIWndMainTopBar.instance.wnd.btnFriend, WCGGGUIWndMain.instance.wnd.btnFriend })
            {
                GameStart.click(friendBtn);
                Assert.True(GameStart.runUntil(() => WCGGGUIWndFriendList.instance.isShow));
                Assert.Equal(3, WCGGGUIWndFriendList.instance.wnd.monoFriend.itemContainer.transform.childCount);
                GameStart.click(WCGGGUIWndFriend.instance.wnd.btnReturn);
                Assert.True(GameStart.runUntil(() => WCGGGUIWndMain.instance.isShow && !WCGGGUIWndFriend.instance.isShow));
            }

            // Back to the login screen, where the game's other tests find it
            WCGSingleton<WCGGame>.instance.relogin();
            Assert.True(GameStart.runUntil(() => _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.isInited));
        }
    }
}
