/*
 * Holds one race's battle lineup: the race id, the army unit ids, the hero ids, and the chosen
 * house and bow tower. One constructor builds it from a server Common_Lineup by sorting the actor
 * entries by unit type from the actor reference table, and toData turns it back into a
 * Common_Lineup with every level set to 1. Equals, GetHashCode and the == operator against
 * TeamInfoSettingRaceInfo compare the race and both id lists as sets. isCanStartFight runs the
 * pre-battle checks in a fixed order and shows a tip for the first one that fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;

public class WCGBattleTeamInfo
{
    //种族ID
    private long raceId;
    //当前选择的Actor列表
    private List<long> actorIds;
    //当前选择的hreo列表
    private List<long> heroIds;
    //玩家选择的房子
    private long selectHouseActorId;
    //基地箭塔
    private long selectBowTowerActorId;
    //阵容配置ID
    private long teamConfigID;

	/// <summary>
	/// Leaves actorIds and heroIds null, so setActorIds and setHeroIds must be called before any
	/// member that reads the lists, such as hasSelectCard, getAllActorIds or Equals.
	/// </summary>
	public WCGBattleTeamInfo()
	{
        
	}

    /// <summary>
    /// Actor entries are sorted by the unit type in their reference: ARMY ids are appended, and
    /// HOUSE and BOW_TOWER each keep the last entry seen. Entries of other types, null entries and
    /// entries whose reference lookup returns null are dropped.
    /// </summary>
    public WCGBattleTeamInfo(Common_Lineup _lineUp)
    {
        raceId = _lineUp.getRaceId();
        actorIds = new List<long>();
        heroIds = new List<long>();
        Common_ActorInfo tActorInfo = null;
        WCGActorRefObj tActorRef = null;
        for (int i = 0; i < _lineUp.getActorList().Count; i++)
        {
            tActorInfo = _lineUp.getActorList()[i];
            if (tActorInfo == null)
            {
                continue;
            }
            tActorRef = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(tActorInfo.getActorId());
            if (tActorRef == null)
            {
                continue;
            }
            // The type checks are separate ifs, but an entry matches at most one. If a lineup
            // holds two HOUSE entries, the later one overwrites the earlier.
            if (tActorRef.actor_unit_type == EWCGActorUnitType.HOUSE)
            {
                selectHouseActorId = tActorInfo.getActorId();
            }
            if(tActorRef.actor_unit_type == EWCGActorUnitType.BOW_TOWER)
            {
                selectBowTowerActorId = tActorInfo.getActorId();
            }

            if (tActorRef.actor_unit_type == EWCGActorUnitType.ARMY)
            {
                actorIds.Add(tActorInfo.getActorId());
            }

        }
        // Hero entries are not checked against the reference table, so every non-null hero entry
        // is kept.
        for (int i = 0; i < _lineUp.getHeroActorList().Count; i++)
        {
            tActorInfo = _lineUp.getHeroActorList()[i];
            if (tActorInfo == null)
            {
                continue;
            }
            heroIds.Add(tActorInfo.getActorId());
        }
    }

    /// <summary>
    /// Copies both lists, so later changes to the caller's lists do not reach this team.
    /// teamConfigID stays 0, and a null list argument makes the List constructor throw.
    /// </summary>
    public WCGBattleTeamInfo(long _raceId, List<long> _actorIds, List<long> _heroIds, long _selectHouseActorId, long _selectBowTowerActorId)
    {
        raceId = _raceId;
        actorIds = new List<long>(_actorIds);
        heroIds = new List<long>(_heroIds);
        selectHouseActorId = _selectHouseActorId;
        selectBowTowerActorId = _selectBowTowerActorId;
    }

    public long RaceId
    {
        get
        {
            return raceId;
        }
    }

    /// <summary>
    /// Returns the internal list itself, so a caller's changes alter this team and its hash code.
    /// </summary>
    public List<long> ActorIds
    {
        get
        {
            return actorIds;
        }
    }

    public List<long> HeroIds
    {
        get
        {
            return heroIds;
        }
    }

    public long HouseActorId
    {
        get
        {
            return selectHouseActorId;
        }
    }

    public long BowTowerActorId
    {
        get 
        { 
            return selectBowTowerActorId;
        }
    }

    //是否选了至少一张卡牌（兵或英雄）
    public bool hasSelectCard
    {
        get
        {
            return actorIds.Count > 0 || heroIds.Count > 0;
        }
    }

    /// <summary>
    /// Returns a new list with the armies first and then the heroes, without the house or bow
    /// tower; for example actorIds [5,6] and heroIds [9] give [5,6,9].
    /// </summary>
    public List<long> getAllActorIds()
    {
        List<long> rtLst = new List<long>();
        rtLst.AddRange(actorIds);
        rtLst.AddRange(heroIds);
        return rtLst;
    }

    public void setRaceId(long _raceId)
    {
        raceId = _raceId;
    }

    /// <summary>
    /// Stores the caller's list by reference, not as a copy as the five-argument constructor does.
    /// </summary>
    public void setActorIds(List<long> _actorIds)
    {
        actorIds = _actorIds;
    }

    public void setHeroIds(List<long> _heroIds)
    {
        heroIds = _heroIds;
    }

    public void setHouseActorId(long _id)
    {
        selectHouseActorId = _id;
    }

    public void setBowTowerActorId(long _id)
    {
        selectBowTowerActorId = _id;
    }

    public void setTeamConfigID(long _teamConfigID)
    {
        teamConfigID = _teamConfigID;
    }

    /// <summary>
    /// 检测是否有非法卡牌
    /// </summary>
    /// <returns></returns>
    public bool IsHasInvalidCard()
    {
        // Returns true at the first id that isCardCanUse rejects, checking armies before heroes;
        // two empty lists give false.
        for (int i = 0; i < actorIds.Count; i++)
        {
            if (!WCGSingleton<WCGCardInfoMgr>.instance.isCardCanUse(actorIds[i]))
            {
                return true;
            }
        }

        for (int i = 0; i < heroIds.Count; i++)
        {
            if (!WCGSingleton<WCGCardInfoMgr>.instance.isCardCanUse(heroIds[i]))
            {
                return true;
            }
        }
        return false;
    }

    #region 重载

    /// <summary>
    /// Compares the race and the army and hero ids as sets, ignoring the house and bow tower. Order
    /// and duplicates are ignored, so armies [1,2,2] match [2,1].
    /// </summary>
    public static bool operator ==(WCGBattleTeamInfo _a, TeamInfoSettingRaceInfo _b)
    {
        // A WCGBattleTeamInfo and a TeamInfoSettingRaceInfo can be the same reference only when
        // both are null.
        if (ReferenceEquals(_a, _b))
        {
            return true;
        }

        if (ReferenceEquals(_a, null) || _b == null)
        {
            return false;
        }

        if (_a.raceId != _b.getRaceId())
        {
            return false;
        }

        // Except gives a set difference, so one direction alone only shows a subset. With a=[1,2]
        // and b=[1,2,3], a.Except(b) is empty but b.Except(a) is [3], and the teams differ.
        if (_a.actorIds.Except(_b.getActorIdList()).Count() != 0 || _b.getActorIdList().Except(_a.actorIds).Count() != 0)
        {
            return false;
        }

        if (_a.heroIds.Except(_b.getHeroIdList()).Count() != 0 || _b.getHeroIdList().Except(_a.heroIds).Count() != 0)
        {
            return false;
        }

        return true;
    }

    public static bool operator !=(WCGBattleTeamInfo _a, TeamInfoSettingRaceInfo _b)
    {
        return !(_a == _b);
    }

    /// <summary>
    /// Uses the same set rule as operator ==, with the house, bow tower and teamConfigID left out;
    /// any object that is not a WCGBattleTeamInfo gives false.
    /// </summary>
    public override bool Equals(object _obj)
    {
        if (_obj == null)
        {
            return false;
        }

        WCGBattleTeamInfo tBtInfo = _obj as WCGBattleTeamInfo;
        if (tBtInfo == null)
        {
            return false;
        }

        if (raceId != tBtInfo.raceId)
        {
            return false;
        }

        if (actorIds.Except(tBtInfo.actorIds).Count() != 0 || tBtInfo.actorIds.Except(actorIds).Count() != 0)
        {
            return false;
        }

        if (heroIds.Except(tBtInfo.heroIds).Count() != 0 || tBtInfo.heroIds.Except(heroIds).Count() != 0)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Hashes the ids as sets, matching Equals: order and duplicates do not change the hash.
    /// </summary>
    public override int GetHashCode()
    {
        int tHash = raceId.GetHashCode();
        // Distinct is needed because XOR cancels pairs: without it, armies [7,7] would hash like
        // an empty list while Equals still tells them apart correctly.
        foreach (long id in actorIds.Distinct())
        {
            tHash ^= id.GetHashCode();
        }
        foreach (long id in heroIds.Distinct())
        {
            // Multiplying by 31 keeps an id present in both lists from cancelling out. Army 5 and
            // hero 5 give 5 ^ 155 instead of 0, and the multiplication wraps on overflow.
            tHash ^= id.GetHashCode() * 31;
        }
        return tHash;
    }

    #endregion

    /// <summary>
    /// Returns false for another race. Hero-type references are looked up in heroIds and all others
    /// in actorIds, so a house or bow tower id is found only if it also sits in actorIds.
    /// </summary>
    public bool isArmSelected(WCGActorRefObj _actorRef)
    {
        if (raceId != _actorRef.raceId)
        {
            return false;
        }

        if (_actorRef.actor_type == EWCGActorType.HERO)
        {
            return heroIds.Contains(_actorRef.id);
        }
        return actorIds.Contains(_actorRef.id);
    }

    /// <summary>
    /// Produces race_[armies]_[heroes]; race 3 with armies [10,11] and no heroes gives
    /// "3_[10:11]_[]".
    /// </summary>
    public override string ToString()
    {
        string rtStr = raceId + "_";
        rtStr += getIdsStr(actorIds);
        rtStr += "_";
        rtStr += getIdsStr(heroIds);
        return rtStr;
    }

    /// <summary>
    /// The city and every actor get level 1. The house and bow tower entries are appended after the
    /// armies whatever their value, so the actor list has actorIds.Count + 2 entries. Read back
    /// through the Common_Lineup constructor, they are sorted by reference type again.
    /// </summary>
    public Common_Lineup toData()
    {
        Common_Lineup rtLineup = new Common_Lineup();
        rtLineup.setRaceId(raceId);
        rtLineup.setCityLvl(1);
        Common_ActorInfo tActorInfo = null;
        for (int i = 0; i < actorIds.Count;i++ )
        {
            tActorInfo = new Common_ActorInfo();
            tActorInfo.setActorId(actorIds[i]);
            tActorInfo.setLvl(1);
            rtLineup.getActorList().Add(tActorInfo);
        }

        tActorInfo = new Common_ActorInfo();
        tActorInfo.setActorId(selectHouseActorId);
        tActorInfo.setLvl(1);
        rtLineup.getActorList().Add(tActorInfo);

        tActorInfo = new Common_ActorInfo();
        tActorInfo.setActorId(selectBowTowerActorId);
        tActorInfo.setLvl(1);
        rtLineup.getActorList().Add(tActorInfo);

        for (int i = 0; i < heroIds.Count; i++)
        {
            tActorInfo = new Common_ActorInfo();
            tActorInfo.setActorId(heroIds[i]);
            tActorInfo.setLvl(1);
            rtLineup.getHeroActorList().Add(tActorInfo);
        }

        return rtLineup;
    }

    /// <summary>
    /// Joins the ids with ':' and wraps the result in brackets; an empty list gives "[]".
    /// </summary>
    private string getIdsStr(List<long> _ids)
    {
        string rtStr = string.Empty;
        long id = 0;
        for (int i = 0; i < _ids.Count; i++)
        {
            id = _ids[i];
            rtStr += (i == 0 ? (string.Empty + id) : (":" + id));
        }
        rtStr = string.Format("[{0}]", rtStr);
        return rtStr;
    }

    /// <summary>
    /// 是否可以开始战斗
    /// </summary>
    /// <returns></returns>
    public bool isCanStartFight()
    {
        // Each army's recommend_condition of 1, 2 or 3 adds to rangeArmCount, mellArmCount or
        // tankArmCount; other values and ids with no reference are not counted.
        int rangeArmCount    = 0;
        int mellArmCount     = 0;
        int tankArmCount     = 0;

        WCGActorRefObj tActorRef = null;
        for (int i = 0; i < actorIds.Count; i++)
        {
            tActorRef = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(actorIds[i]);
            if(tActorRef == null)
            {
                continue;
            }
            if (tActorRef.recommend_condition == 1)
            {
                ++rangeArmCount;
            }
            if (tActorRef.recommend_condition == 2)
            {
                ++mellArmCount;
            }
            if (tActorRef.recommend_condition == 3)
            {
                ++tankArmCount;
            }
        }

        // The check order decides which tip shows. Conditions [3,1] give tank 1 and mell 0, so
        // this check fails; [2] passes here and fails at the next check; [3,2,1] passes both.
        if (tankArmCount > 0 && mellArmCount == 0)
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*selectarmsraceunitlev2"));
            return false;
        }

        if (mellArmCount > 0 && rangeArmCount == 0)
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*selectarmsraceunitlev1"));
            return false;
        }

        //是否出现失效卡
        if (IsHasInvalidCard())
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*has_invalid_card"));
            return false;
        }

        // An empty army passes the checks above, since all counts are 0 and there are no cards to
        // reject, so it is caught here. Ids with no reference are skipped in counting but still
        // count here.
        if (actorIds.Count == 0)
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*selectarmsraceunit"));
            return false;
        }

        // A hero is required only when the team scene's dungeonRef.max_hero_count is above 0.
        if (heroIds.Count == 0 && WCGGUISceneTeam.instance.dungeonRef.max_hero_count > 0)
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*selectherounit"));
            return false;
        }
        return true;
    }
}
