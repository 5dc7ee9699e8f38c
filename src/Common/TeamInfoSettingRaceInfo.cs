using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// The race setting of a team lineup: the race and the soldier and hero ids chosen for it, which
    /// WCGBattleTeamInfo compares itself with.
    /// </summary>
    public class TeamInfoSettingRaceInfo
    {
        private long raceId;
        private List<long> actorIdList = new List<long>();
        private List<long> heroIdList = new List<long>();

        public TeamInfoSettingRaceInfo(long _raceId, List<long> _actorIdList, List<long> _heroIdList)
        {
            raceId = _raceId;
            if (_actorIdList != null)
            {
                actorIdList.AddRange(_actorIdList);
            }
            if (_heroIdList != null)
            {
                heroIdList.AddRange(_heroIdList);
            }
        }

        public long getRaceId() { return raceId; }
        public List<long> getActorIdList() { return actorIdList; }
        public List<long> getHeroIdList() { return heroIdList; }
    }
}
