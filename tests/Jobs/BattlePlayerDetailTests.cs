using Common;
using Xunit;
using ZALSALIO.p002_MatchOp;

namespace Tests.Jobs
{
    /// <summary>
    /// Network battle, the player detail: the top bar's player detail button opens a row for
    /// each camp's player, the own camp's on the left and the enemy's on the right, each with its
    /// player's name in its group's header, its hero and its resources; the close hides it. In a 2v2
    /// the mate's row has the friend header, and a player's voice switches told while it shows show
    /// on its row, which keeps one header.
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

        [Fact]
        public void TwoVersusTwoDetailShowsTheMateAndItsVoice()
        {
            // Dungeon 3: the player's mate (group 3) is in the player's camp
            BattleTests._startBattle("player_detail_2v2_tester", _dungeonId: 3, _players: 4);
            long uid = WCGSingleton<WCGAccountMgr>.instance.UID;
            GameStart.click(WCGGGUIWndBattleTopBar.instance.wnd.playerDetailBtn);
            WCGGGUIMonoBattlePlayerDetailItem[] rows = WCGGGUIWndBattlePlayerDetail.instance.wnd.monoTeamGrid_self.GetComponentsInChildren<WCGGGUIMonoBattlePlayerDetailItem>().Where(_r => _r.gameObject.activeInHierarchy).ToArray();
            Assert.Equal(2, rows.Length);
            WCGGGUIMonoBattlePlayerDetailItem mate = rows[1];
            WCGGGUIMonoBattlePlayerDetailGroupPrefab header() => Assert.Single(mate.prefabRectParent.GetComponentsInChildren<WCGGGUIMonoBattlePlayerDetailGroupPrefab>(), _h => _h.gameObject.activeInHierarchy);
            Assert.True(GameStart.runUntil(() => header().name.StartsWith("player_detail_friend") && "player3" == header().playerNameText.text, 20));
            Assert.False(mate.GoEnableVOice.activeSelf);

            // The server tells that the mate's speaker is on: its row shows its voice, the speaker on, under one header
            Common_VoiceSetting voice = new Common_VoiceSetting();
            voice.setIsSpeakerOn(true);
            ZALSALIO_002_045_OnVocieSettingChgedBattling chg = new ZALSALIO_002_045_OnVocieSettingChgedBattling();
            chg.setUid(uid + 2);
            chg.setVoiceSetting(voice);
            Assert.True(GameStart.receive(chg));
            Assert.True(GameStart.runUntil(() => mate.GoEnableVOice.activeSelf && mate.GoSpeakerOn.activeSelf && !mate.GoMicroOn.activeSelf && "player3" == header().playerNameText.text, 20));
        }
    }
}
