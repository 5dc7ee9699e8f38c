using System.Linq;
using Xunit;

namespace Tests.Jobs
{
    /// <summary>
    /// Network battle (job 9), the player detail: the top bar's player detail button opens a row for
    /// each camp's player, the own camp's on the left and the enemy's on the right, each with its
    /// player's name in its group's header, its hero and its resources; the close hides it.
    /// </summary>
    [Collection("ALMonoTaskMgr")]
    public class BattlePlayerDetailTests
    {
        [Fact]
        public void PlayerDetailShowsEachCampsPlayerAndCloses()
        {
            // Each lineup holds hero 105
            WCGBattleMgr battle = BattleTests._startBattle("player_detail_tester", _heroId: 105);
            GameStart.click(WCGGGUIWndBattleTopBar.instance.wnd.playerDetailBtn);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndBattlePlayerDetail.instance.isShow && null != WCGGGUIWndBattlePlayerDetail.instance.wnd, 50));
            WCGGGUIMonoBattlePlayerDetail wnd = WCGGGUIWndBattlePlayerDetail.instance.wnd;
            foreach ((WCGGGUIMonoBattlePlayerDetailGrid grid, int group, string header) in new[] { (wnd.monoTeamGrid_self, 1, "player_detail_self"), (wnd.monoTeamGrid_enemy, 2, "player_detail_enemy") })
            {
                // One row shown in the camp's grid: its group's header with the player's name, its hero and its gold
                WCGGGUIMonoBattlePlayerDetailItem row = Assert.Single(grid.GetComponentsInChildren<WCGGGUIMonoBattlePlayerDetailItem>(), _r => _r.gameObject.activeInHierarchy && MatchTests.scaledIn(_r.transform));
                Assert.True(GameStart.runUntil(() => row.prefabRectParent.GetComponentsInChildren<WCGGGUIMonoBattlePlayerDetailGroupPrefab>().Any(_h => _h.gameObject.activeInHierarchy && _h.name.StartsWith(header) && "player" + group == _h.playerNameText.text), 20));
                Assert.Single(row.heroDataGridMono.GetComponentsInChildren<WCGGGUIMonoPlayerHeroDataWnd>(), _h => _h.gameObject.activeInHierarchy);
                ResourceAnalysisItemData gold = row.resourceDataGridMono.resourceDataList.First(_r => EWCGResouceType.GOLD == _r.type);
                Assert.Equal(((long)battle.GetTeam(group).ResourceMgr.GetValue(EWCGResouceType.GOLD) / 100L).ToString(), gold.infoText.text);
            }

            GameStart.click(wnd.closeBtn);
            Assert.False(WCGGGUIWndBattlePlayerDetail.instance.isShow);
        }
    }
}
