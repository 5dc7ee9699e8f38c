/*
 * Groups battle team lineups that share one team config id. One constructor builds a default team
 * for each race marked can_be_random_select. The other keeps only the server lineups whose config
 * id matches, and it leaves the list null when given a null list, which is why the accessors check
 * for null. Lookups return the first team, a team by index, or the first team of a race, and
 * updateActorLevel reports whether any team uses an actor.
 */
using System.Collections.Generic;
using Common;

public class WCGTeamInfoDataWithConfigID {
    private List<WCGBattleTeamInfo> _m_lBattleTeamInfoList = null;
    private long _m_lTeamConfigID;
    
    // 默认的阵容信息，包含已经解锁武将的阵容信息
    public WCGTeamInfoDataWithConfigID(long _teamConfigID) {
        _m_lTeamConfigID = _teamConfigID;
        WCGBattleTeamInfo defaultTeamInfo = null;
        WCGRaceRefObj tempRaceRefObj = null;
        _m_lBattleTeamInfoList = new List<WCGBattleTeamInfo>();
        // Races are read in the reference core manager's order, so team index i follows the order
        // of selectable races, not race id.
        for (int i = 0; i < WCGSingleton<WCGRefCoreMgr>.instance.raceList.Count; ++i) {
            tempRaceRefObj = WCGSingleton<WCGRefCoreMgr>.instance.raceList[i];
            if (tempRaceRefObj == null || !tempRaceRefObj.can_be_random_select) {
                continue;
            }
            defaultTeamInfo = new WCGBattleTeamInfo();
            // Each default team carries only its race id and its config id.
            defaultTeamInfo.setRaceId(tempRaceRefObj.raceId);
            defaultTeamInfo.setTeamConfigID(_m_lTeamConfigID);
            _m_lBattleTeamInfoList.Add(defaultTeamInfo);
        }
    }

    public WCGTeamInfoDataWithConfigID(long _teamConfigId, List<ZALSALIO_PlayerCommonLineup> _lineupList) {
        // 参数不合法无法使用
        if (_lineupList == null) {
            // Leaves _m_lBattleTeamInfoList null and TeamConfigID at 0.
            return;
        }

        _m_lTeamConfigID = _teamConfigId;
        _m_lBattleTeamInfoList = new List<WCGBattleTeamInfo>();

        ZALSALIO_PlayerCommonLineup tempLineup = null;
        for (int i = 0; i < _lineupList.Count; ++i) {
            tempLineup = _lineupList[i];
            if (tempLineup == null) {
                continue;
            }
            // 只处理与传入的配置ID相同的阵容信息
            if (tempLineup.getTeamConfigID() == _m_lTeamConfigID) {
                // Each matching lineup becomes one team, in list order.
                WCGBattleTeamInfo creatTeamInfo = new WCGBattleTeamInfo(tempLineup.getLineUp());
                _m_lBattleTeamInfoList.Add(creatTeamInfo);
            }
        }
    }
    
    public long TeamConfigID {
        get { return _m_lTeamConfigID; }
    }

    public WCGBattleTeamInfo FirstTeamInfo {
		// Null when the list is null or empty.
		get { return _m_lBattleTeamInfoList != null && _m_lBattleTeamInfoList.Count != 0 ? _m_lBattleTeamInfoList[0]:null; }
    }

    public int BattleInfoCount {
        // 0 when the object was built from a null lineup list.
        get { return _m_lBattleTeamInfoList == null ? 0 : _m_lBattleTeamInfoList.Count; }
    }

    // 更新等级,只提供默认阵容修改
    public bool updateActorLevel(long _actorId, int _newLevel) {
        if (_m_lBattleTeamInfoList == null) {
            // A null list means there is no team, so false.
            return false;
        }

        // A team keeps only actor ids; the level is the card's (WCGCardInfoMgr), so a found actor
        // needs no change here.
        List<long> tempActorIdList = null;
        List<long> tempSupportActorIdList = null;
        // Returns true as soon as the actor id appears in any team; within each team, hero ids are
        // searched before actor ids.
        for (int i = 0; i < _m_lBattleTeamInfoList.Count; ++i) {
            tempActorIdList = _m_lBattleTeamInfoList[i].ActorIds;
            tempSupportActorIdList = _m_lBattleTeamInfoList[i].HeroIds;

            for (int j = 0; j < tempSupportActorIdList.Count; ++j) {
                if (tempSupportActorIdList[j] == _actorId) {
                    return true;

                }
            }

            for (int j = 0; j < tempActorIdList.Count; ++j) {
                if (tempActorIdList[j] == _actorId) {
                    return true;

                }
            }
        }

        return false;
    }
    
    public WCGBattleTeamInfo getTeamInfoWithIndex(int _index) {
        // Only a null list yields null; an index outside 0..BattleInfoCount-1 throws
        // ArgumentOutOfRangeException.
        return _m_lBattleTeamInfoList == null ? null : _m_lBattleTeamInfoList[_index];
    }

    public WCGBattleTeamInfo getBattleInfo(long _raceID) {
        if (_m_lBattleTeamInfoList == null) {
            return null;
        }

        WCGBattleTeamInfo battleTeamInfo = null;
        for (int i = 0; i < _m_lBattleTeamInfoList.Count; ++i) {
            battleTeamInfo = _m_lBattleTeamInfoList[i];
            if (battleTeamInfo == null) {
                continue;
            }
            // The first team with that race wins; null comes back when no team matches.
            if (battleTeamInfo.RaceId == _raceID) {
                return battleTeamInfo;
            }
        }
        return null;
    }
}
