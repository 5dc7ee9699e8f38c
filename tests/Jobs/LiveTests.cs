using Common;
using Xunit;
using ZALSALIO.p002_MatchOp;
using ZALSALIO.p003_NormalOp;
using ZALSALIO.p010_BattleOp;

namespace Tests.Jobs
{
    /// <summary>
    /// Live: the live screen asks for the elite records of its type, shows the server's
    /// page on its cards, and a card's play button plays the record through the replay dispatcher,
    /// after which the wonderful window opens and closes back to the main screen.
    /// </summary>
    [Collection("ALMonoTaskMgr")]
    public class LiveTests
    {
        private static ZALSALIO_003_016_RetEliteBattleRecords _page(EWCGLiveCompetitionType _type, int _page, int _totalPage, params long[] _recordIds)
        {
            ZALSALIO_003_016_RetEliteBattleRecords page = new ZALSALIO_003_016_RetEliteBattleRecords();
            page.setType((int)_type);
            page.setCurPage(_page);
            page.setTotalPage(_totalPage);
            foreach (long id in _recordIds)
            {
                ZALSALIO_EliteBattleRecordPlayerInfo star = new ZALSALIO_EliteBattleRecordPlayerInfo();
                star.setPlayerName("star");
                star.setGrade(1);
                star.setLineup(new Common_Lineup());
                ZALSALIO_EliteBattleRecordCamp campA = new ZALSALIO_EliteBattleRecordCamp();
                campA.addPlayers(star);
                ZALSALIO_EliteBattleRecordInfo info = new ZALSALIO_EliteBattleRecordInfo();
                info.setRecordId(id);
                info.setViewCount((int)id * 10);
                info.setCampA(campA);
                info.setCampB(new ZALSALIO_EliteBattleRecordCamp());
                page.addRecords(info);
            }
            return page;
        }

        /// <summary>The server's record of a 1v1 battle on dungeon 1 between the two players after _uid.</summary>
        private static ZALSALIO_003_017_RetEliteBattleRecordDetail _detail(long _recordId, long _uid)
        {
            ZALSALIO_002_010_RetNormalRoomInfo room = new ZALSALIO_002_010_RetNormalRoomInfo();
            room.setDungeonId(1);
            for (int g = 1; g <= 2; g++)
            {
                ZALSALIO_002_010_NormalRoomUserInfo user = new ZALSALIO_002_010_NormalRoomUserInfo();
                user.setUid(_uid + g);
                user.setGroupId(g);
                user.setLineupInfo(new Common_Lineup());
                room.addUserInfo(user);
            }
            ZALSALIO_003_017_RetEliteBattleRecordDetail detail = new ZALSALIO_003_017_RetEliteBattleRecordDetail();
            detail.setRecordId(_recordId);
            detail.setSRecord(ReplayTests.packRecord(room.makePackage(), new ZALSALIO_010_001_RetBattleInitInfo().makeFullPackage(), new ZALSALIO_010_003_BattleStart().makeFullPackage()));
            return detail;
        }

        [Fact]
        public void LiveScreenShowsTheServersElitePageAndPlaysTheChosenRecord()
        {
            GameStart.login("live_tester", "secret");
            long uid = WCGSingleton<WCGAccountMgr>.instance.UID;
            Assert.True(GameStart.runUntil(() => WCGGGUIWndMain.instance.isShow && WCGSingleton<WCGRefCoreMgr>.instance.dungeonMap.isInited));

            // The main window's live button enters the live scene; its window asks for page 1 of 1v1
            GameStart.click(WCGGGUIWndMain.instance.wnd.wonderfulVideoBtn);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndLive.instance.isShow, 30));
            Assert.True(GameStart.receive(_page(EWCGLiveCompetitionType.ONE_TO_ONE, 1, 1, 88)));

            Assert.Equal("1/1", WCGGGUIWndLive.instance.wnd.pageText.text);
            List<WCGGGUIMonoLiveGridItem> cards = WCGGGUIWndLive.instance.wnd.liveListMono.showList.Find(_s => _s.liveType == EWCGLiveCompetitionType.ONE_TO_ONE).liveItem;
            Assert.True(cards[0].gameObject.activeSelf);
            Assert.Equal("880 views", cards[0].playTime.text);
            Assert.False(cards[1].gameObject.activeSelf);
            // The card's left side shows its one player, and no template stands shown
            Assert.Equal(new[] { "star" }, cards[0].leftPalyerGridInfo.itemContainer.GetComponentsInChildren<WCGGGUIMonoLivePlayerInfo>().Select(_p => _p.txtName.text));
            Assert.False(GameStart.templateShown(WCGGGUIWndLive.instance.wnd));

            // The card's play button asks for the record; its detail is played as a replay
            GameStart.click(cards[0].playBtn);
            Assert.True(WCGSingleton<WCGLiveMgr>.instance.getLiveInfoWithID(88).IsShow);
            Assert.True(GameStart.receive(_detail(88, uid)));

            Assert.True(GameStart.runUntil(() => _AWCGGStageBattle.instance is WCGGStageBattleReplay && _AWCGGStageBattle.instance.BattleMgr.isBattleStart, 300));
            Assert.Equal(88, _AWCGGStageBattle.instance.BattleMgr.battleId);
            Assert.False(_ATWCGBasicUIScene<WCGGUISceneLive>.instance.isEntered);

            _AWCGGStageBattle.instance.QuitBattle();
            Assert.True(GameStart.runUntil(() => null == _AWCGGStageBattle.instance, 50));
        }

        [Fact]
        public void PagesComeFromTheServerOnceThenFromTheCacheAndAPlayedRecordLeavesTheWonderfulWindow()
        {
            GameStart.login("live_pages_tester", "secret");
            long uid = WCGSingleton<WCGAccountMgr>.instance.UID;
            Assert.True(GameStart.runUntil(() => WCGGGUIWndMainLeftBar.instance.isShow && WCGSingleton<WCGRefCoreMgr>.instance.dungeonMap.isInited));
            // A started game's empty view queue (the game keeps the earlier tests' nodes across logins)
            WCGSingleton<WCGGUIQueueMgr>.instance.Clear();
            // The left bar's video button opens the wonderful window on its records; its live tab shows the live list
            GameStart.click(WCGGGUIWndMainLeftBar.instance.wnd.wonderfulVideoBtn);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndWonderful.instance.isShow, 30));
            // Its tabs show no badge: nothing counts them
            Assert.DoesNotContain(WCGGGUIWndWonderful.instance.wnd.monoTabList, _t => _t.monoTab.monoRedTip.gameObject.activeInHierarchy);
            GameStart.click(WCGGGUIWndWonderful.instance.wnd.monoTabList.Find(_t => _t.type == EWCGWonderfulTab.LIVE).monoTab.btnSelect);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndLive.instance.isShow, 30));
            WCGGGUIMonoLive wnd = WCGGGUIWndLive.instance.wnd;
            GameStart.click(wnd.CompetitionTypeTabList.Find(_t => _t.liveCompetitionType == EWCGLiveCompetitionType.TWO_TO_TWO).btnSelect);
            List<WCGGGUIMonoLiveGridItem> cards = wnd.liveListMono.showList.Find(_s => _s.liveType == EWCGLiveCompetitionType.TWO_TO_TWO).liveItem;
            Assert.True(GameStart.receive(_page(EWCGLiveCompetitionType.TWO_TO_TWO, 1, 2, 1, 2)));
            Assert.Equal("1/2", wnd.pageText.text);
            Assert.False(GameStart.templateShown(wnd));

            // Page 2 is not cached: the server's answer is appended and shown on the first card
            GameStart.click(wnd.nextPageBtn);
            Assert.Equal("1/2", wnd.pageText.text);
            Assert.True(GameStart.receive(_page(EWCGLiveCompetitionType.TWO_TO_TWO, 2, 2, 3)));
            Assert.Equal("2/2", wnd.pageText.text);
            Assert.False(cards[1].gameObject.activeSelf);

            // Both pages now come from the cache; the last page has no next one, its tip says so
            GameStart.click(wnd.previousPageBtn);
            Assert.Equal("1/2", wnd.pageText.text);
            Assert.True(cards[1].gameObject.activeSelf);
            GameStart.click(wnd.nextPageBtn);
            GameStart.click(wnd.nextPageBtn);
            Assert.Equal("2/2", wnd.pageText.text);
            Assert.Equal("This is the last page.", WCGGGUIWndCenterTips.instance.wnd.txtInfoObj.text.text);
            Assert.Equal(3, WCGSingleton<WCGLiveMgr>.instance.getLiveInfoWithID(3).LiveID);

            // The card plays its record: the wonderful and live windows are not shown over the replay, nor over the main screen after it
            GameStart.click(cards[0].playBtn);
            Assert.True(GameStart.receive(_detail(3, uid)));
            Assert.True(GameStart.runUntil(() => _AWCGGStageBattle.instance is WCGGStageBattleReplay && _AWCGGStageBattle.instance.BattleMgr.isBattleStart, 300));
            Assert.False(WCGGGUIWndWonderful.instance.isShow || WCGGGUIWndLive.instance.isShow);
            _AWCGGStageBattle.instance.QuitBattle();
            Assert.True(GameStart.runUntil(() => null == _AWCGGStageBattle.instance && WCGGGUIWndMain.instance.isShow, 200));
            Assert.False(WCGGGUIWndWonderful.instance.isShow || WCGGGUIWndLive.instance.isShow);
            // Opened again, the wonderful window closes back to the main screen
            GameStart.click(WCGGGUIWndMainLeftBar.instance.wnd.wonderfulVideoBtn);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndWonderful.instance.isShow, 30));
            GameStart.click(WCGGGUIWndWonderful.instance.wnd.closeBtn);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndMain.instance.isShow, 50));
            Assert.False(WCGGGUIWndWonderful.instance.isShow || WCGGGUIWndBattleRecord.instance.isShow);
        }
    }
}
