using Common;
using GarvaFen;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;
using ZALSALIO.p002_MatchOp;
using ZALSALIO.p003_NormalOp;
using ZALSALIO.p010_BattleOp;

namespace Tests.Jobs
{
    /// <summary>
    /// Live (job 13): the live screen asks for the elite records of its type, shows the server's
    /// page on its cards, and a card's play button plays the record through the replay dispatcher.
    /// </summary>
    [Collection("ALMonoTaskMgr")]
    public class LiveTests
    {
        /// <summary>The window's prefab holds a tab and cards for each competition type; its blank placeholder gets those of 1v1.</summary>
        private static void _giveLivePrefabTheOneToOneTabAndCards()
        {
            WCGGameResCore.instance.loadAsset(WCGGGUIMonoLive.assetPath, (_isSuc, _bundle) =>
            {
                WCGGGUIMonoLive prefab = ((GameObject)_bundle.load(WCGGGUIMonoLive.objName, typeof(GameObject))).GetComponent<WCGGGUIMonoLive>();
                T part<T>(string _name, Component _parent) where T : Component
                {
                    GameObject go = (GameObject)UnityEngine.Object.Instantiate(_bundle.load(_name, typeof(GameObject)));
                    go.transform.SetParent(_parent.transform);
                    return go.GetComponent<T>();
                }
                WCGGGUIMonoCompetitionTypeTabIetm tab = part<WCGGGUIMonoCompetitionTypeTabIetm>("tab_1v1", prefab);
                tab.liveCompetitionType = EWCGLiveCompetitionType.ONE_TO_ONE;
                prefab.CompetitionTypeTabList.Add(tab);
                prefab.defaulShowType = EWCGLiveCompetitionType.ONE_TO_ONE;
                showListforLiveType cards = new showListforLiveType { liveType = EWCGLiveCompetitionType.ONE_TO_ONE, liveItem = new List<WCGGGUIMonoLiveGridItem>() };
                cards.liveItem.Add(part<WCGGGUIMonoLiveGridItem>("live_card_1", prefab.liveListMono));
                cards.liveItem.Add(part<WCGGGUIMonoLiveGridItem>("live_card_2", prefab.liveListMono));
                prefab.liveListMono.showList.Add(cards);
            }, null);
        }

        [Fact]
        public void LiveScreenShowsTheServersElitePageAndPlaysTheChosenRecord()
        {
            GameStart.login("live_tester", "secret");
            long uid = WCGSingleton<WCGAccountMgr>.instance.UID;
            Assert.True(GameStart.runUntil(() => ALGameStageCore.instance.curGameStage is WCGGStageMain && WCGSingleton<WCGRefCoreMgr>.instance.dungeonMap.isInited));
            _giveLivePrefabTheOneToOneTabAndCards();

            // The main window's live button enters the live scene; its window asks for page 1 of 1v1
            _ATWCGBasicUIScene<WCGGUISceneLive>.instance.enterScene();
            Assert.True(GameStart.runUntil(() => WCGGGUIWndLive.instance.isShow, 30));
            ZALSALIO_EliteBattleRecordPlayerInfo star = new ZALSALIO_EliteBattleRecordPlayerInfo();
            star.setPlayerName("star");
            star.setGrade(1);
            star.setLineup(new Common_Lineup());
            ZALSALIO_EliteBattleRecordCamp campA = new ZALSALIO_EliteBattleRecordCamp();
            campA.addPlayers(star);
            ZALSALIO_EliteBattleRecordInfo info = new ZALSALIO_EliteBattleRecordInfo();
            info.setRecordId(88);
            info.setCampA(campA);
            info.setCampB(new ZALSALIO_EliteBattleRecordCamp());
            ZALSALIO_003_016_RetEliteBattleRecords page = new ZALSALIO_003_016_RetEliteBattleRecords();
            page.setType((int)EWCGLiveCompetitionType.ONE_TO_ONE);
            page.setCurPage(1);
            page.setTotalPage(1);
            page.addRecords(info);
            Assert.True(GameStart.receive(page));

            Assert.Equal("1/1", WCGGGUIWndLive.instance.wnd.pageText.text);
            List<WCGGGUIMonoLiveGridItem> cards = WCGGGUIWndLive.instance.wnd.liveListMono.showList[0].liveItem;
            Assert.True(cards[0].gameObject.activeSelf);
            Assert.False(cards[1].gameObject.activeSelf);

            // The card's play button asks for the record; its detail is played as a replay
            ExecuteEvents.Execute(cards[0].playBtn, new PointerEventData(null), ExecuteEvents.pointerClickHandler);
            Assert.True(WCGSingleton<WCGLiveMgr>.instance.getLiveInfoWithID(88).IsShow);
            ZALSALIO_002_010_RetNormalRoomInfo room = new ZALSALIO_002_010_RetNormalRoomInfo();
            room.setDungeonId(1);
            for (int g = 1; g <= 2; g++)
            {
                ZALSALIO_002_010_NormalRoomUserInfo user = new ZALSALIO_002_010_NormalRoomUserInfo();
                user.setUid(uid + g);
                user.setGroupId(g);
                user.setLineupInfo(new Common_Lineup());
                room.addUserInfo(user);
            }
            ZALSALIO_003_017_RetEliteBattleRecordDetail detail = new ZALSALIO_003_017_RetEliteBattleRecordDetail();
            detail.setRecordId(88);
            detail.setSRecord(ReplayTests.packRecord(room.makePackage(), new ZALSALIO_010_001_RetBattleInitInfo().makeFullPackage(), new ZALSALIO_010_003_BattleStart().makeFullPackage()));
            Assert.True(GameStart.receive(detail));

            Assert.True(GameStart.runUntil(() => _AWCGGStageBattle.instance is WCGGStageBattleReplay && _AWCGGStageBattle.instance.BattleMgr.isBattleStart, 300));
            Assert.Equal(88, _AWCGGStageBattle.instance.BattleMgr.battleId);
            Assert.False(_ATWCGBasicUIScene<WCGGUISceneLive>.instance.isEntered);

            _AWCGGStageBattle.instance.QuitBattle();
            Assert.True(GameStart.runUntil(() => null == _AWCGGStageBattle.instance, 50));
        }
    }
}
