using GarvaFen;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;
using ZALSALIO.p009_LevelOp;

namespace Tests.Jobs
{
    /// <summary>
    /// PVE levels and dungeons: the chapter's level clicked from the main screen sends the
    /// level's enter request, and the server's enter answer starts the level's dungeon as a PVE
    /// battle with the dungeon's chosen cards, whose card the player drags from the bar onto the map;
    /// its win is committed and settled, the server passes the won level, which the level list then
    /// refuses to enter again while the chapter's next level enters its battle, and the level list
    /// that the server sends marks the cleared levels; its rule button tells the chapters' rule.
    /// </summary>
    [Collection("ALMonoTaskMgr")]
    public class PVETests
    {
        /// <summary>
        /// The main window's PVE button, the level at _index in the chapter's list, then its detail's
        /// fight button (the detail reading the level's _intro): the game asks to enter _levelId, and
        /// the level's battle starts.
        /// </summary>
        private static void _fightLevel(int _index, long _levelId, string _intro)
        {
            GameStart.click(WCGGGUIWndMain.instance.wnd.btnPVE);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndPVEFight.instance.isShow));
            GameStart.click(WCGGGUIWndPVEFight.instance.wnd.pveLevelItemList[_index].comfirmBtn);
            Assert.Equal(_intro, WCGGGUIWndPVEFight.instance.wnd.levelDetailMono.levelDetailIntorduce.text);
            Assert.False(GameStart.templateShown(WCGGGUIWndPVEFight.instance.wnd));
            GameStart.click(WCGGGUIWndPVEFight.instance.wnd.levelDetailMono.comfirmBtn);
            Assert.Equal(_levelId, MatchTests.lastSent<OBLANOR.p009_LevelOp.OBLANOR_009_002_ReqEnterPVELevel>().getLevelId());
            Assert.True(GameStart.runUntil(() => _AWCGGStageBattle.instance is WCGGStageBattlePVE && _AWCGGStageBattle.instance.isInited && _AWCGGStageBattle.instance.BattleMgr.isBattleStart, 300));
        }

        [Fact]
        public void LevelListMarksTheLevelAndEnteringItStartsItsBattle()
        {
            GameStart.login("pve_tester", "secret");
            long uid = WCGSingleton<WCGAccountMgr>.instance.UID;
            Assert.True(GameStart.runUntil(() => ALGameStageCore.instance.curGameStage is WCGGStageMain && WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID == uid));
            WCGPVEInfoMgr pve = WCGSingleton<WCGPVEInfoMgr>.instance;

            // A new player: the first chapter's first level is open, not cleared
            Assert.False(pve.isPass(1001));

            // The main screen's PVE button, the chapter's level, then the level detail's fight button
            // asks to enter; the server lets the player in
            Assert.True(GameStart.runUntil(() => WCGGGUIWndMain.instance.isShow));
            HashSet<string> mainWindows = MainScreenTests._shownWindows();
            _fightLevel(0, 1001, "Your first battle: put your unit on the field and defeat the enemy's unit.");
            WCGBattleMgr battle = _AWCGGStageBattle.instance.BattleMgr;
            Assert.Equal(uid, battle.SelfTeam.Player.uid);
            Assert.Equal(101, battle.SelfTeam.Player.actorIds[0].Id);
            Assert.False(_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneLoadingMist>.instance.isEntered);

            // The bar holds the level's card with its unit; the player drags the card onto the map and puts it
            Assert.True(GameStart.runUntil(() => 1 == WCGGGUIWndBattleBar.instance.wnd.monoArmsGrid.itemContainer.transform.childCount, 50));
            WCGActorCardMgr.CardProduce card = battle.SelfTeam.CardMgr[0];
            Assert.Equal(1, card.RealHaveCount);
            GameObject drag = WCGGGUIWndBattleBar.instance.wnd.monoArmsGrid.itemContainer.transform.GetChild(0).GetComponent<WCGGGUIMonoBattleGridActorItem>().dragOpGo;
            // From the card up to the screen's middle, over the map
            Vector3 target = new Vector3(Screen.width / 2, Screen.height / 2, 0);
            PointerEventData pointer = new PointerEventData(EventSystem.current);
            pointer.position = new Vector2(100, 50);
            ExecuteEvents.Execute(drag, pointer, ExecuteEvents.pointerDownHandler);
            Input.mousePosition = new Vector3(100, 51, 0);
            GameStart.frames(1);
            Input.mousePosition = target;
            GameStart.frames(1);
            pointer.position = target;
            ExecuteEvents.Execute(drag, pointer, ExecuteEvents.pointerUpHandler);
            Input.mousePosition = Vector3.zero;
            Assert.True(GameStart.runUntil(() => 0 == card.RealHaveCount, 50));

            // The player's group wins: the result goes to the server with the level and the settlement opens
            _AWCGGStageBattle.instance.Victory(1, battle._logicTimeMS);
            OBLANOR.p009_LevelOp.OBLANOR_009_003_ReqCommitPVEBattle commit = MatchTests.lastSent<OBLANOR.p009_LevelOp.OBLANOR_009_003_ReqCommitPVEBattle>();
            Assert.Equal(1001, commit.getLevelId());
            Assert.Equal((int)EWCGTeamState.WIN, commit.getRes());
            Assert.True(battle.isPause);
            // The server answers the commit with the battle's result
            WCGGGUIAddSceneBattleSettlement settlement = _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBattleSettlement>.instance;
            Assert.True(GameStart.runUntil(() => settlement.isEntered, 100));

            settlement.quitScene();
            _AWCGGStageBattle.instance.QuitBattle();
            Assert.True(GameStart.runUntil(() => null == _AWCGGStageBattle.instance && ALGameStageCore.instance.curGameStage is WCGGStageMain, 50));
            // Only the main screen's windows: neither the battle's nor the level list stays
            Assert.True(GameStart.runUntil(() => WCGGGUIWndMain.instance.isShow));
            Assert.Subset(mainWindows, MainScreenTests._shownWindows());

            // The server passed the won level (its update comes after the result): the list shows it cleared and refuses a second try
            Assert.True(GameStart.runUntil(() => pve.isPass(1001)));
            GameStart.click(WCGGGUIWndMain.instance.wnd.btnPVE);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndPVEFight.instance.isShow));
            Assert.True(WCGGGUIWndPVEFight.instance.wnd.pveLevelItemList[0].clearanceShowGo[0].activeInHierarchy);
            // Its rule button tells the chapters' rule
            TeamTests.ruleOpens(WCGGGUIWndPVEFight.instance.wnd.monoRuleButton.btnRule, "Adventure Rules", "Clear each chapter's levels");
            int kept = WCGGSMsgDealer.instance.sendBackMsgCount;
            GameStart.click(WCGGGUIWndPVEFight.instance.wnd.pveLevelItemList[0].comfirmBtn);
            Assert.Equal("You have already cleared this challenge.", WCGGGUIWndCenterTips.instance.wnd.txtInfoObj.text.text);
            Assert.False(WCGGGUIWndPVEFight.instance.wnd.levelDetailMono.gameObject.activeSelf);
            Assert.Equal(kept, WCGGSMsgDealer.instance.sendBackMsgCount);
            GameStart.click(WCGGGUIWndPVEFight.instance.wnd.returnBtn);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndMain.instance.isShow));

            // The chapter's next level is open: its detail's fight button enters its battle
            _fightLevel(1, 1002, "The enemy is back: defeat its unit once more to clear the chapter.");
            // An opponent's auto-battle script that the patch lacks still completes its preload step
            int abDone = 0;
            _AWCGGStageBattle.instance.BattleMgr.PreloadMgr.PreloadAutoBattleRef(1, () => abDone++);
            Assert.Equal(1, abDone);
            _AWCGGStageBattle.instance.QuitBattle();
            Assert.True(GameStart.runUntil(() => null == _AWCGGStageBattle.instance && ALGameStageCore.instance.curGameStage is WCGGStageMain, 50));

            // The server's list of cleared levels
            ZALSALIO_009_001_RetPVELevelList list = new ZALSALIO_009_001_RetPVELevelList();
            list.addLevelIds(1001);
            list.addLevelIds(1002);
            Assert.True(GameStart.receive(list));
            Assert.True(pve.isPass(1001));
            Assert.True(pve.isPass(1002));
            Assert.True(pve.isALLPass());
        }
    }
}
