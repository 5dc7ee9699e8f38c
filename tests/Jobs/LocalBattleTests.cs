using GarvaFen;
using Xunit;

namespace Tests.Jobs
{
    /// <summary>
    /// Local battles with no server (job 10): the dungeon item's test battle enters the test stage
    /// with its two players, begins paused on the test battle scene, and ticks once its start button is pressed.
    /// </summary>
    [Collection("ALMonoTaskMgr")]
    public class LocalBattleTests
    {
        [Fact]
        public void TestBattleStartsPausedAndTicksWhenStarted()
        {
            GameStart.login("local_battle_tester", "secret");
            long uid = WCGSingleton<WCGAccountMgr>.instance.UID;
            Assert.True(GameStart.runUntil(() => ALGameStageCore.instance.curGameStage is WCGGStageMain && WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID == uid && WCGSingleton<WCGRefCoreMgr>.instance.dungeonMap.isInited));

            WCGGStageBattleTest stage = WCGGStageBattleTest.enterBattleStage(1);
            Assert.True(GameStart.runUntil(() => stage.isInited, 300));
            Assert.Same(stage, _AWCGGStageBattle.instance);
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
            GameStart.click(WCGGGUIWndTestBattle.instance.wnd.btnStartAll);
            Assert.False(battle.isPause);
            Assert.True(GameStart.runUntil(() => battle._logicTimeMS >= pausedAt + 2 * WCGBattleMgr.tickIntervalMs, 500));

            stage.QuitBattle();
            Assert.True(GameStart.runUntil(() => null == _AWCGGStageBattle.instance && ALGameStageCore.instance.curGameStage is WCGGStageMain, 50));
        }
    }
}
