using GarvaFen;
using UnityEngine;
using Xunit;

namespace Tests.Jobs
{
    /// <summary>
    /// Local battles with no server, from the test dungeon panel's items: the test battle
    /// enters the test stage with its two players, begins paused on the test battle scene, and ticks
    /// once its start button is pressed, its units and the map's cities show their health bars and each
    /// group's toggles switch its modes; the single battle starts with the dungeon's chosen cards.
    /// </summary>
    [Collection("ALMonoTaskMgr")]
    public class LocalBattleTests
    {
        [Fact]
        public void TestBattleStartsPausedAndTicksWhenStarted()
        {
            long uid = _enterTestBattle();
            WCGGStageBattleTest stage = (WCGGStageBattleTest)_AWCGGStageBattle.instance;
            Assert.True(_ATWCGBasicUIScene<WCGGUISceneTestBattle>.instance.isEntered);
            WCGBattleMgr battle = stage.BattleMgr;
            Assert.True(battle.isBattleStart && battle.isPause);
            Assert.Equal(uid, battle.SelfTeam.Player.uid);
            Assert.Equal(uid + 1, battle.GetTeam(2).Player.uid);

            long pausedAt = battle._logicTimeMS;
            GameStart.runUntil(() => false, 10);
            Assert.Equal(pausedAt, battle._logicTimeMS);
            // The test battle window's start-all button lets the battle's logic run on
            Assert.True(WCGGGUIWndTestBattle.instance.isShow);
            Assert.False(GameStart.templateShown(WCGGGUIWndTestBattle.instance.wnd));
            GameStart.click(WCGGGUIWndTestBattle.instance.wnd.btnStartAll);
            Assert.False(battle.isPause);
            Assert.True(GameStart.runUntil(() => battle._logicTimeMS >= pausedAt + 2 * WCGBattleMgr.tickIntervalMs, 500));

            // The group's unit picker offers race 1's test units; the one picked is the group's unit
            GameStart.click(WCGGGUIWndTestBattle.instance.wnd.testBatteGroup1.actorItem.btnSelect);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndTestBattleArms.instance.isShow, 50));
            WCGGGUIMonoCommonActorItem unit = WCGGGUIWndTestBattleArms.instance.wnd.armsGrid.gridAreaUIObj.GetComponentsInChildren<WCGGGUIMonoCommonActorItem>().First(_u => _u.txtID.text == "101");
            GameStart.click(unit.btnSelect);
            OpponentUIGroupOpData group = WCGSingleton<WCGTestBattleOpMgr>.instance.opDataList[0];
            Assert.True(group.raceId == 1 && group.actorRef.id == 101);
            Assert.False(WCGGGUIWndTestBattleArms.instance.isShow);
            // Its battle info button opens the log, with no blank template; a click beside it closes it
            GameStart.click(WCGGGUIWndTestBattle.instance.wnd.btnBattleInfo);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndTestBattleLog.instance.isShow, 50));
            Assert.False(GameStart.templateShown(WCGGGUIWndTestBattleLog.instance.wnd));
            GameStart.click(WCGPGUIWndTransparentBk.instance.wnd.bkClickGo);
            Assert.False(WCGGGUIWndTestBattleLog.instance.isShow);

            // The return button goes back to the main screen, and only its windows are shown
            GameStart.click(WCGGGUIWndTestBattle.instance.wnd.btnReturn);
            Assert.True(GameStart.runUntil(() => null == _AWCGGStageBattle.instance && WCGGGUIWndMain.instance.isShow, 200));
            Assert.False(WCGGGUIWndTestBattle.instance.isShow || WCGGGUIWndBlood.instance.isShow || WCGGGUIWndBattleDragCancel.instance.isShow);
        }

        [Fact]
        public void TestBattleUnitsShowHealthBarsThatFallWhenHit()
        {
            _enterTestBattle();
            WCGBattleMgr battle = _AWCGGStageBattle.instance.BattleMgr;
            List<WCGActorLogic> actors = new List<WCGActorLogic>();
            battle.GetActorList(actors);
            List<WCGActorLogic> units = actors.FindAll(_a => EWCGActorType.NORMAL == _a.ActorRef.actor_type);
            Assert.Equal(2, units.Count);

            // The map's units, started, fight: each shows its bar (the player's, held back at full health, once hit), which falls with its health
            GameStart.click(WCGGGUIWndTestBattle.instance.wnd.btnStartAll);
            Assert.True(GameStart.runUntil(() => units.Exists(_u => _u.valueMgr.HP < _u.valueMgr.MaxHP) && units.TrueForAll(BattleTests.bloodBarShows), 300));
            // The one left goes for the other side's city on the map: the city's bar shows and falls
            Assert.True(GameStart.runUntil(() => actors.Exists(_a => EWCGActorType.BUILDING == _a.ActorRef.actor_type && _a.valueMgr.HP < _a.valueMgr.MaxHP && BattleTests.bloodBarShows(_a)), 2000));

            GameStart.click(WCGGGUIWndTestBattle.instance.wnd.btnReturn);
            Assert.True(GameStart.runUntil(() => null == _AWCGGStageBattle.instance && WCGGGUIWndMain.instance.isShow, 200));
        }

        [Fact]
        public void TestBattleTogglesSwitchTheirModes()
        {
            _enterTestBattle();
            WCGGGUIMonoTestBattle wnd = WCGGGUIWndTestBattle.instance.wnd;
            WCGTestBattleOpMgr ops = WCGSingleton<WCGTestBattleOpMgr>.instance;
            OpponentUIGroupOpData group1 = ops.opDataList[0], group2 = ops.opDataList[1];
            WCGGGUIMonoCommonToggle battleMode = _toggle(wnd.testBatteGroup1, EWCGTestBattleToggle.BATTLE_MODE);
            WCGGGUIMonoCommonToggle infiniteHp = _toggle(wnd.testBatteGroup1, EWCGTestBattleToggle.INFINITE_HP);
            WCGGGUIMonoCommonToggle nonAi = _toggle(wnd.testBatteGroup1, EWCGTestBattleToggle.CREATE_NON_AI_ACTOR);
            List<WCGActorLogic> units = new List<WCGActorLogic>();
            _AWCGGStageBattle.instance.BattleMgr.GetActorList(group1.team, 101L, units);
            WCGActorLogic unit = Assert.Single(units);

            // Battle mode, on at first: off holds the group's units back, on sends them to battle
            Assert.True(battleMode.tgeSelect.isOn);
            GameStart.click(battleMode.btnSelect);
            Assert.False(battleMode.tgeSelect.isOn || group1.isBattleMode);
            Assert.Equal(EWCGActorOpState.DEFENCE, unit.AI.opState);
            GameStart.click(battleMode.btnSelect);
            Assert.True(battleMode.tgeSelect.isOn && group1.isBattleMode);
            Assert.Equal(EWCGActorOpState.BATTLE, unit.AI.opState);
            // Infinite HP on and off
            GameStart.click(infiniteHp.btnSelect);
            Assert.True(infiniteHp.tgeSelect.isOn && group1.isInfiniteHp);
            GameStart.click(infiniteHp.btnSelect);
            Assert.False(infiniteHp.tgeSelect.isOn || group1.isInfiniteHp);
            // Create without AI: on for group 1, then group 2's turns it on there and off here
            GameStart.click(nonAi.btnSelect);
            Assert.True(nonAi.tgeSelect.isOn && group1.getTgeState(EWCGTestBattleToggle.CREATE_NON_AI_ACTOR));
            GameStart.click(_toggle(wnd.testBatteGroup2, EWCGTestBattleToggle.CREATE_NON_AI_ACTOR).btnSelect);
            Assert.True(group2.getTgeState(EWCGTestBattleToggle.CREATE_NON_AI_ACTOR));
            Assert.False(nonAi.tgeSelect.isOn || group1.getTgeState(EWCGTestBattleToggle.CREATE_NON_AI_ACTOR));

            GameStart.click(wnd.btnReturn);
            Assert.True(GameStart.runUntil(() => null == _AWCGGStageBattle.instance && WCGGGUIWndMain.instance.isShow, 200));
        }

        private static WCGGGUIMonoCommonToggle _toggle(WCGGGUIMonoTestBatteGroupItem _group, EWCGTestBattleToggle _type)
        {
            return _group.monoTgeList.Find(_t => _t.toggleType == _type).monoTge;
        }

        /// <summary>Logs in and enters the test battle from the test dungeon panel's (Ctrl+L) item (its battle begins paused); the player's uid.</summary>
        private static long _enterTestBattle()
        {
            long uid = _loginToMain();
            _openTestDungeonPanel();
            GameStart.click(WCGGGUIWndTestDungeon.instance.wnd.dungeonItemList[0].btn_map);
            Assert.True(GameStart.runUntil(() => _AWCGGStageBattle.instance is WCGGStageBattleTest && _AWCGGStageBattle.instance.isInited && WCGGGUIWndTestBattle.instance.isShow, 300));
            return uid;
        }

        [Fact]
        public void SingleBattleStartsWithTheDungeonsChosenCards()
        {
            long uid = _loginToMain();

            // The test dungeon panel's item of dungeon 2, whose cards the dungeon chooses
            _openTestDungeonPanel();
            GameStart.click(WCGGGUIWndTestDungeon.instance.wnd.dungeonItemList[1].btn_map);
            Assert.True(GameStart.runUntil(() => _AWCGGStageBattle.instance is WCGGStageBattleSingle && _AWCGGStageBattle.instance.isInited && _AWCGGStageBattle.instance.BattleMgr.isBattleStart, 300));
            WCGBattleMgr battle = _AWCGGStageBattle.instance.BattleMgr;
            Assert.Equal(uid, battle.SelfTeam.Player.uid);
            Assert.Equal(101, battle.SelfTeam.Player.actorIds[0].Id);
            // The minimap shows an icon for each of the battle's three actors: the two units and the player's barracks, a building's
            WCGGGUIMonoBattleMiniMap miniMap = WCGGGUIWndBattle.instance.wnd.miniMap;
            Func<List<WCGGGUIMonoBattleMiniMapIcon>> icons = () => new List<WCGGGUIMonoBattleMiniMapIcon>(miniMap.GetComponentsInChildren<WCGGGUIMonoBattleMiniMapIcon>()).FindAll(_i => _i.gameObject.activeInHierarchy && MatchTests.scaledIn(_i.transform));
            Assert.True(GameStart.runUntil(() => 3 == icons().Count, 10));
            Assert.Single(icons(), _i => EWCGMiniMapIconType.BUILDING_MID == _i.iconType);

            _AWCGGStageBattle.instance.QuitBattle();
            Assert.True(GameStart.runUntil(() => null == _AWCGGStageBattle.instance && ALGameStageCore.instance.curGameStage is WCGGStageMain, 50));
        }

        /// <summary>Logs the tester in and waits for the main stage with the dungeons loaded; the player's uid.</summary>
        private static long _loginToMain()
        {
            GameStart.login("local_battle_tester", "secret");
            long uid = WCGSingleton<WCGAccountMgr>.instance.UID;
            Assert.True(GameStart.runUntil(() => ALGameStageCore.instance.curGameStage is WCGGStageMain && WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID == uid && WCGSingleton<WCGRefCoreMgr>.instance.dungeonMap.isInited));
            return uid;
        }

        private static void _openTestDungeonPanel()
        {
            Input.PressKey(KeyCode.LeftControl);
            Input.PressKey(KeyCode.L);
            GameStart.frames(1);
            Input.ReleaseKey(KeyCode.L);
            Input.ReleaseKey(KeyCode.LeftControl);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndTestDungeon.instance.isShow));
        }
    }
}
