using Common;
using UnityEngine;
using Xunit;
using ZALSALIO.p004_AtlasOp;
using ZALSALIO.p008_CustomGameOpt;
using ZALSALIO.p012_TaskOp;

namespace Tests.Jobs
{
    /// <summary>
    /// The main screen and what it opens: main buttons with a view type, the windows left
    /// after a scene's back button, another account after signing out, and slips seen there
    /// (settings' quality, a task claim, a searched password room); the email binding's refusal
    /// and wait; a view opened over another view, and back.
    /// </summary>
    [Collection("ALMonoTaskMgr")]
    public class MainScreenTests
    {
        /// <summary>The windows shown in the screen's window layers (message boxes and loading aside).</summary>
        internal static HashSet<string> _shownWindows()
        {
            HashSet<string> names = new HashSet<string>();
            foreach (string layer in new[] { "NORMAL", "ADDITION" })
            {
                Transform parent = GameObject.Find("Canvas").transform.Find(layer);
                for (int i = 0; null != parent && i < parent.childCount; i++)
                {
                    if (parent.GetChild(i).gameObject.activeSelf)
                    {
                        names.Add(parent.GetChild(i).name);
                    }
                }
            }
            return names;
        }

        /// <summary>The top bar's mailbox, opened over the main screen, closes back to the main screen (not to a view whose queue node was left).</summary>
        internal static void _mailboxClosesToTheMainScreen()
        {
            HashSet<string> mainWindows = _shownWindows();
            GameStart.click(WCGGGUIWndMainTopBar.instance.wnd.emailMonoInfo.mailSystemBtn);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndEmail.instance.isShow));
            GameStart.click(WCGGGUIWndEmail.instance.wnd.closeBtn);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndMain.instance.isShow && !WCGGGUIWndEmail.instance.isShow));
            Assert.Subset(mainWindows, _shownWindows());
        }

        private static void _loginToMain(string _userName)
        {
            GameStart.login(_userName, "secret");
            Assert.True(GameStart.runUntil(() => WCGGUISceneMain.instance.isInited && WCGGGUIWndMain.instance.isShow));
        }

        [Fact]
        public void MainButtonWithAViewTypeOpensThatView()
        {
            _loginToMain("mend_main_btn_tester");
            GameStart.click(MatchTests.mainBtn(EWCGUIViewType.EQUITABLE_ARENA));
            Assert.True(GameStart.runUntil(() => WCGGGUIWndEquitableArena.instance.isShow));
            Assert.False(WCGGGUIWndMain.instance.isShow);

            GameStart.click(WCGGGUIWndEquitableArena.instance.wnd.returnBtn);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndMain.instance.isShow));
        }

        [Fact]
        public void AfterTheLoginAndEachSceneBackOnlyTheMainScreenIsShown()
        {
            _loginToMain("mend_windows_tester");
            // A started game's empty view queue (the game keeps the earlier tests' nodes across logins)
            WCGSingleton<WCGGUIQueueMgr>.instance.Clear();
            // No login window stays under the main screen (on a fresh start the main screen's are
            // center_tips and win_main with its three bars; windows other tests leave aside); after
            // each back no window but these
            HashSet<string> mainWindows = _shownWindows();
            Assert.Subset(mainWindows, new HashSet<string> { "win_main", "win_main_left_bar", "win_main_right_bar", "win_main_top_bar" });
            Assert.DoesNotContain("win_sdk_logining", mainWindows);
            // The left bar's box shop and epigraph buttons show no red badge (nothing counts for them)
            WCGGGUIMonoMainLeftBar leftBar = WCGGGUIWndMainLeftBar.instance.wnd;
            Assert.False(leftBar.monoBoxShopRedTip.gameObject.activeInHierarchy || leftBar.monoEpigraphRedTip.gameObject.activeInHierarchy);
            // The right bar's first-victory button shows the object of the state the server gives, and only that
            WCGGGUIMonoMainRightBar rightBar = WCGGGUIWndMainRightBar.instance.wnd;
            foreach (EWCGDailyFirstWinState state in new[] { EWCGDailyFirstWinState.FINISHED, EWCGDailyFirstWinState.NO_FINISHED, EWCGDailyFirstWinState.REWARDED, EWCGDailyFirstWinState.NONE })
            {
                ZALSALIO.p003_NormalOp.ZALSALIO_003_025_RetDailyMatchFirstWinLvlReward firstWin = new ZALSALIO.p003_NormalOp.ZALSALIO_003_025_RetDailyMatchFirstWinLvlReward();
                firstWin.setState((int)state);
                Assert.True(GameStart.receive(firstWin));
                Assert.Equal(new[] { state }, rightBar.dailiyFirstVictoryStateInfoList.FindAll(_info => _info.goShow.activeInHierarchy && _info.goShow.transform.parent == rightBar.btnDailyFirstVictory.transform).ConvertAll(_info => _info.state));
            }
            // The season's countdown shows all its days, past 30 too
            ZALSALIO.p003_NormalOp.ZALSALIO_003_007_RetSeasonInfo season = new ZALSALIO.p003_NormalOp.ZALSALIO_003_007_RetSeasonInfo();
            season.setRemainSec(31 * 86400 + 2 * 3600 + 600);
            Assert.True(GameStart.receive(season));
            Assert.True(GameStart.runUntil(() => "31 d 2 h" == WCGGGUIWndMain.instance.wnd.txtTime.text, 10));

            // The left bar's shop, then each scene of the main window's buttons, and back
            GameStart.click(WCGGGUIWndMainLeftBar.instance.wnd.shopBtn);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndDailyShopBar.instance.isShow));
            GameStart.click(WCGGGUIWndShop.instance.wnd.backBtn);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndMain.instance.isShow));
            Assert.Subset(mainWindows, _shownWindows());
            Assert.False(WCGGGUIWndShop.instance.isShow || WCGGGUIWndBagCurrencyBar.instance.isShow || WCGGGUIWndDailyShopBar.instance.isShow);

            WCGGGUIMonoMain main = WCGGGUIWndMain.instance.wnd;
            (GameObject, System.Func<GameObject>)[] scenes =
            {
                (main.shopBtn, () => WCGGGUIWndShop.instance.isShow ? WCGGGUIWndShop.instance.wnd.backBtn : null),
                (main.btnFriend, () => WCGGGUIWndFriend.instance.isShow ? WCGGGUIWndFriend.instance.wnd.btnReturn : null),
                (main.btnQualifying, () => WCGGGUIWndQualifying.instance.isShow ? WCGGGUIWndQualifying.instance.wnd.btnReturn : null),
                (main.customBattleBtn, () => WCGGGUIWndCustomBattleSelect.instance.isShow ? WCGGGUIWndCustomBattleSelect.instance.wnd.backBtn : null),
                (main.wonderfulVideoBtn, () => WCGGGUIWndLive.instance.isShow ? WCGGGUIWndLive.instance.wnd.closeBtn : null),
            };
            foreach ((GameObject btn, System.Func<GameObject> back) in scenes)
            {
                GameStart.click(btn);
                Assert.True(GameStart.runUntil(() => null != back()), btn.name);
                GameStart.click(back());
                Assert.True(GameStart.runUntil(() => WCGGGUIWndMain.instance.isShow), btn.name);
                Assert.Subset(mainWindows, _shownWindows());
                Assert.Null(back());
            }

            // The email binding's confirm sends the address; the server's refusal shows its reason
            GameStart.click(main.emailBindingBtn);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndEmailBinding.instance.isShow));
            // Its reward: the gems and the potion
            Assert.Equal(2, WCGGGUIWndEmailBinding.instance.wnd.pveLevelRewardGridMono.itemContainer.transform.childCount);
            Assert.False(GameStart.templateShown(WCGGGUIWndEmailBinding.instance.wnd));
            WCGGGUIWndEmailBinding.instance.wnd.inputField.text = "someone@example.com";
            GameStart.click(WCGGGUIWndEmailBinding.instance.wnd.comfirmBtn);
            ZALSALIO.p003_NormalOp.ZALSALIO_003_014_RetBindingMail refused = new ZALSALIO.p003_NormalOp.ZALSALIO_003_014_RetBindingMail();
            refused.setErrCode(2);
            Assert.True(GameStart.receive(refused));
            Assert.Equal("This email address is already bound.", WCGGGUIWndCenterTips.instance.wnd.txtInfoObj.text.text);
            // Opened again, the sent binding shows its wait
            GameStart.click(main.emailBindingBtn);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndEmailBinding.instance.isShow));
            Assert.True(WCGGGUIWndEmailBinding.instance.wnd.unableShow[0].activeSelf);
            GameStart.click(WCGGGUIWndEmailBinding.instance.wnd.quiteBtn);
        }

        [Fact]
        public void AnotherAccountAfterSigningOutSeesItsOwnNameIdAndCards()
        {
            _loginToMain("mend_first_account");
            ZALSALIO_PlayerCardInfo card = new ZALSALIO_PlayerCardInfo();
            card.setCardId(101);
            card.setIsUnLocked(true);
            card.setLevel(1);
            card.setUpRemainSec(-1);
            ZALSALIO_004_002_OnCardInfoUpdate update = new ZALSALIO_004_002_OnCardInfoUpdate();
            update.setCard(card);
            Assert.True(GameStart.receive(update));
            Assert.True(WCGSingleton<WCGCardInfoMgr>.instance.isCardUnlock(101));

            // The settings' sign out; the settings' mid quality on the way
            GameStart.click(WCGGGUIWndMain.instance.wnd.settingBtn);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndSetOption.instance.isShow));
            WCGGGUIMonoSetOption options = WCGGGUIWndSetOption.instance.wnd;
            GameStart.click(options.qualityMidBtn);
            Assert.True(options.qualityMid.isOn);
            Assert.False(options.qualityLow.isOn);
            GameStart.click(options.btnLogout);
            Assert.True(GameStart.runUntil(() => WCGSingleton<WCGPGUIWndMes_TwoBtn>.instance.isShow));
            GameStart.click(WCGSingleton<WCGPGUIWndMes_TwoBtn>.instance.wnd.rightBtn);
            Assert.True(GameStart.runUntil(() => WCGPlayer.isLoginShown));

            _loginToMain("mend_second_account");
            WCGPlayerInfo second = WCGSingleton<WCGPlayerMgr>.instance.playerInfo;
            Assert.True(GameStart.runUntil(() => "mend_second_account" == second.PlayerName));
            WCGGGUIMonoPlayerIcon icon = WCGGGUIWndMain.instance.wnd.monoPlayerIcon;
            Assert.Equal("mend_second_account", icon.txtName.text);
            Assert.Equal("ID:" + second.UID, icon.txtId.text);
            Assert.False(WCGSingleton<WCGCardInfoMgr>.instance.isCardUnlock(101));
        }

        // The task's reward gives active score and a new player's week is under the week's max, so
        // the claim goes on to the score motion, after which the task leaves the list.
        [Fact]
        public void ClaimOfATaskCompletes()
        {
            _loginToMain("mend_task_tester");
            ZALSALIO_TaskInfo task = new ZALSALIO_TaskInfo();
            task.setInstanceId(21);
            task.setTaskRefId(7001);
            task.setCurCounter(3);
            ZALSALIO_012_001_RetTaskList list = new ZALSALIO_012_001_RetTaskList();
            list.setReaminSec(3600);
            list.addTaskInfos(task);
            ZALSALIO_012_003_RetTaskActiveBoxInfo box = new ZALSALIO_012_003_RetTaskActiveBoxInfo();
            box.setReaminWeekSec(3600);
            Assert.True(GameStart.receive(list));
            Assert.True(GameStart.receive(box));
            // A new player's week: the task's active score is within the week's maximum
            Assert.Equal(10, WCGSingleton<WCGTaskMgr>.instance.getTaskByInstanceId(21).ActiveScore);

            GameStart.click(WCGGGUIWndMainRightBar.instance.wnd.btnTask);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndDailyTask.instance.isShow));
            WCGGGUIMonoTaskItem item = Assert.Single(WCGGGUIWndDailyTask.instance.wnd.GetComponentsInChildren<WCGGGUIMonoTaskItem>(), _item => "3/3" == _item.txtProgress.text);
            GameStart.click(item.btnGetReward);
            Assert.True(WCGGGUIWndDailyTask.instance.isReceivingReward);
            ZALSALIO_012_002_RetPickUpTaskPrize prize = new ZALSALIO_012_002_RetPickUpTaskPrize();
            prize.setTaskInstanceId(21);
            Assert.True(GameStart.receive(prize));
            // The claimed task leaves the list and the next claim may go
            Assert.True(GameStart.runUntil(() => !WCGGGUIWndDailyTask.instance.isReceivingReward, 200));
            Assert.True(GameStart.runUntil(() => null == item || !item.gameObject.activeInHierarchy, 50));
            WCGGGUIAddSceneDailyTask.instance.quitScene();
        }

        [Fact]
        public void RoomFoundBySearchAsksForItsPassword()
        {
            _loginToMain("mend_room_tester");
            // The arena fight's custom battle button opens the room screen (no team yet)
            GameStart.click(MatchTests.mainBtn(EWCGUIViewType.ARENA_FIGHT));
            Assert.True(GameStart.runUntil(() => WCGGGUIWndArenaFight.instance.isShow));
            GameStart.click(WCGGGUIWndArenaFight.instance.wnd.customBattleBtn);
            // The room screen opens on its join tab: the room list
            Assert.True(GameStart.runUntil(() => WCGGGUIWndCustomBattleRoomList.instance.isShow));
            WCGGGUIMonoCustomBattleRoomList rooms = WCGGGUIWndCustomBattleRoomList.instance.wnd;

            // The search answer holds a room that is on no list page; joining it needs its password
            Common_CustomRoomListItem found = new Common_CustomRoomListItem();
            found.setRoomId(4321);
            found.setIsNeedPassord(true);
            found.setMatchType((int)EWCGCustomMatchType.ONE_TO_ONE);
            ZALSALIO_008_020_RetSearchCustomRoom search = new ZALSALIO_008_020_RetSearchCustomRoom();
            search.addRooms(found);
            Assert.True(GameStart.receive(search));
            rooms.inputField.text = "4321";
            GameStart.click(rooms.btnJoinRoomById);
            ZALSALIO_008_022_RetJoinCustomRoom join = new ZALSALIO_008_022_RetJoinCustomRoom();
            join.setRoomId(4321);
            join.setErrCode(0x495);
            Assert.True(GameStart.receive(join));
            Assert.True(GameStart.runUntil(() => rooms.monoCheckPsw.gameObject.activeSelf, 20));

            _ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterView(EWCGUIViewType.DEFAULT);
        }

        /// <summary>A main view node (one whose back enters the node beneath) that counts its entries and quits.</summary>
        private class ViewNode : WCGUIQueueBaseNode
        {
            public int entered, quit;
            public ViewNode() : base(EWCGUIQueueStageType.MAIN, EWCGUIQueueNodeType.MAIN) { }
            public override bool IsCanRollBackQuit { get { return true; } }
            public override bool NeedAutoRemove { get { return false; } }
            public override bool NeedEnterLastNode { get { return true; } }
            public override bool isEnable { get { return true; } }
            public override void EnterNode() { entered++; }
            public override void QuitNode() { quit++; }
            public override void onRollBackQuit() { }
            public override void onCloseQuit() { }
            public override WCGUIQueueBaseNode makeParentNode() { return WCGGUIWndQueueMainNode.instance; }
        }

        [Fact]
        public void AViewOpenedOverAnotherQuitsItAndItsBackEntersItAgain()
        {
            WCGGUIQueueMgr queue = WCGSingleton<WCGGUIQueueMgr>.instance;
            queue.Clear();
            ViewNode under = new ViewNode();
            ViewNode over = new ViewNode();
            queue.AddNode(under);
            queue.AddNode(over);
            Assert.Equal((1, 1), (under.entered, under.quit));
            queue.DoUIRollBackByEsc();
            Assert.Equal((2, 1), (under.entered, under.quit));
            Assert.Equal((1, 1), (over.entered, over.quit));
            queue.Clear();
        }
    }
}
