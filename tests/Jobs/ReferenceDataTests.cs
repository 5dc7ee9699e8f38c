using Common;
using UnityEngine;
using Xunit;

namespace Tests.Jobs
{
    /// <summary>
    /// The reference rows that the jobs read (grades, ranking, player icons, languages, the main
    /// scene), used through the screens that read them.
    /// </summary>
    [Collection("ALMonoTaskMgr")]
    public class ReferenceDataTests
    {
        /// <summary>Logs _user in up to the main screen; the log's errors are handed to _errors.</summary>
        private static void _loginToMain(string _user, List<string> _errors)
        {
            Application.LogCallback keep = (_text, _stack, _type) =>
            {
                if (LogType.Error == _type)
                {
                    _errors.Add(_text);
                }
            };
            Application.logMessageReceived += keep;
            try
            {
                GameStart.login(_user, "secret");
                Assert.True(GameStart.runUntil(() => WCGGUISceneMain.instance.isInited && WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID == WCGGSClientListener.instance.UID));
            }
            finally
            {
                Application.logMessageReceived -= keep;
            }
        }

        [Fact]
        public void LoginFindsTheNewPlayersGradeAndTheMainScene()
        {
            List<string> errors = new List<string>();
            _loginToMain("grade_tester", errors);

            Assert.DoesNotContain(errors, _e => _e.Contains("WCGGradesRefObj") || _e.Contains("load scene null!"));
            Assert.True(_ATWCGBasicTDScene<WCGGTDSceneMain>.instance.isEntered);
        }

        [Fact]
        public void RankingListShowsThePlayersOfTheSeasonRanking()
        {
            _loginToMain("ranking_tester", new List<string>());
            long uid = WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID;

            _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneRanking>.instance.enterScene();
            try
            {
                Assert.True(GameStart.runUntil(() => WCGGGUIWndRanking.instance.isShow));
                MatchTests.lastSent<OBLANOR.p003_NormalOp.OBLANOR_003_008_ReqSeasonRankList>();
                ZALSALIO.p003_NormalOp.ZALSALIO_003_008_RetSeasonRankList ranks = new ZALSALIO.p003_NormalOp.ZALSALIO_003_008_RetSeasonRankList();
                foreach (long player in new long[] { uid + 1, uid + 2, uid })
                {
                    ZALSALIO_RankInfo rank = new ZALSALIO_RankInfo();
                    rank.setRank(ranks.getRankList().Count + 1);
                    rank.setUid(player);
                    rank.setPlayername("player" + player);
                    ranks.addRankList(rank);
                }
                Assert.True(GameStart.receive(ranks));

                // One row a player, the grid's template aside
                List<string> names = new List<WCGGGUIMonoRankingItem>(WCGGGUIWndRanking.instance.wnd.GetComponentsInChildren<WCGGGUIMonoRankingItem>())
                    .ConvertAll(_row => _row.monoPlayerIcon.txtName.text).FindAll(_name => _name.Length > 0);
                Assert.Equal(new string[] { "player" + (uid + 1), "player" + (uid + 2), "player" + uid }, names);
            }
            finally
            {
                _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneRanking>.instance.quitScene();
            }
        }
    }
}
