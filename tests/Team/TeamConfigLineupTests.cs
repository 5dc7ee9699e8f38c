using Common;
using Xunit;

namespace Tests.Team
{
    public class TeamConfigLineupTests
    {
        static ZALSALIO_PlayerCommonLineup lineup(long _teamConfigId, long _raceId, long _heroId)
        {
            ZALSALIO_PlayerCommonLineup saved = new ZALSALIO_PlayerCommonLineup();
            saved.setTeamConfigID(_teamConfigId);
            saved.getLineUp().setRaceId(_raceId);
            Common_ActorInfo hero = new Common_ActorInfo();
            hero.setActorId(_heroId);
            saved.getLineUp().addHeroActorList(hero);
            return saved;
        }

        // The saved lineups of a team config (player details, team screens) are the server's lineups
        // of that config only, found by race; a hero in them is found when its level changes.
        [Fact]
        public void SavedLineupsOfOneTeamConfigAreFoundByRace()
        {
            List<ZALSALIO_PlayerCommonLineup> saved = new List<ZALSALIO_PlayerCommonLineup>
            {
                lineup(5, 2, 71),
                lineup(6, 3, 72),
                lineup(5, 4, 73),
            };

            WCGTeamInfoDataWithConfigID data = new WCGTeamInfoDataWithConfigID(5, saved);

            Assert.Equal(5, data.TeamConfigID);
            Assert.Equal(2, data.BattleInfoCount);
            Assert.Equal(new List<long> { 71 }, data.getBattleInfo(2).HeroIds);
            Assert.Equal(new List<long> { 73 }, data.getBattleInfo(4).HeroIds);
            Assert.Null(data.getBattleInfo(3));
            Assert.True(data.updateActorLevel(73, 2));
            Assert.False(data.updateActorLevel(72, 2));
        }
    }
}
