/*
 * Builds the lineup for a computer-controlled PVE opponent. PVEAiPlayerInfo stores the ids,
 * difficulty and auto-battle id it is given. When no actor or hero list is passed in, it draws
 * them at random from WCGRefCoreMgr's actors for its race id: up to six NORMAL units plus the
 * first HOUSE and first BOW_TOWER entry, and up to two HERO units, each at level 1. A full draw of
 * six units then tries to include one unit whose recommend_condition is 1. WCGAiPlayer converts
 * simple actor records into the same Common_ActorInfo form but keeps their levels.
 */
using System;
using System.Collections.Generic;
using Common;

public class PVEAiPlayerInfo
{
    //! MEMBER FIELD ---------------------------------------------------
    private long                              _m_lUid;
    private long                              _m_iRaceID;
    private int                               _m_iGroupID;
    private int                               _m_iAutoBattleID;
    private List<Common.Common_ActorInfo>     _m_lActorList;
    private List<Common.Common_ActorInfo>     _m_lHeroList;
    private EWCGDifficulty                    _m_eDifficulty;

    /// <summary>
    /// Scratch fields shared by the selection helpers; every helper reassigns actorRefList, so no
    /// value here outlives one call.
    /// </summary>
    private List<WCGActorRefObj> actorRefList;
    private List<Common.Common_ActorInfo> resActorRefList;
    private WCGActorRefObj tempActorRef;
    /// <summary>
    /// One Random per instance, used both to draw actors and to choose which drawn actor to
    /// replace.
    /// </summary>
    private Random ran = new Random();

    //! MEMBER METHOD ---------------------------------------------------
    public PVEAiPlayerInfo(
        long _uid,
        long _raceID,
        int _groupID,
        EWCGDifficulty _difficulty,
        int _autoID,
        List<Common.Common_ActorInfo> _actorInfo = null,
        List<Common.Common_ActorInfo> _heroInfo = null
        )
    {
        _m_lUid = _uid;
        _m_iRaceID = _raceID;
        _m_iGroupID = _groupID;
        _m_eDifficulty = _difficulty;
        // The two random draws read _m_iRaceID, so they must come after it is assigned; a null or
        // empty list passed in triggers a draw, and a race with no entries leaves the stored list
        // null.
        _m_lActorList = _actorInfo == null || _actorInfo.Count == 0 ? this._randomSelectActor() : _actorInfo;
        _m_lHeroList = _heroInfo == null || _heroInfo.Count == 0 ? this._randomSelectHero() : _heroInfo;
        _m_iAutoBattleID = _autoID;
    }

    public long Uid
    {
        get { return _m_lUid; }
    }

    public long RaceID
    {
        get { return _m_iRaceID; }
    }

    public int GroupID
    {
        get { return _m_iGroupID; }
    }

    public List<Common.Common_ActorInfo> ActorList
    {
        get { return _m_lActorList; }
    }

    public List<Common.Common_ActorInfo> HeroList
    {
        get { return _m_lHeroList; }
    }

    public EWCGDifficulty Difficulty
    {
        get { return _m_eDifficulty; }
    }

    public int AutoBattleID
    {
        get { return _m_iAutoBattleID; }
    }

    private List<Common.Common_ActorInfo> _randomSelectActor()
    {
        actorRefList = WCGSingleton<WCGRefCoreMgr>.instance.getBattleRaceActors(this._m_iRaceID, EWCGActorType.NORMAL);
        if (actorRefList == null)
        {
            // Without a NORMAL list the result is null, and no base or tower is added either.
            return null;
        }

        // With fewer than six NORMAL actors all are taken in table order and the level check is
        // skipped; otherwise six distinct ones are drawn and checked.
        if (actorRefList.Count < 6)
        {
            this.resActorRefList = this._transformDateList(actorRefList);
        }
        else
        {
            this.resActorRefList = this._transformDateList(_randomSelectActor(actorRefList, 6, true));
        }
        // 创建主基地
        actorRefList = WCGSingleton<WCGRefCoreMgr>.instance.getBattleRaceActors(this._m_iRaceID, EWCGActorUnitType.HOUSE);
        // Only the first HOUSE and first BOW_TOWER entries are used, appended after the units, so
        // the list holds at most eight entries.
        if (actorRefList != null && actorRefList.Count > 0)
        {
            this.resActorRefList.Add(this._transformDate(actorRefList[0]));
        }
        // 创建箭塔
        actorRefList = WCGSingleton<WCGRefCoreMgr>.instance.getBattleRaceActors(this._m_iRaceID, EWCGActorUnitType.BOW_TOWER);
        if (actorRefList != null && actorRefList.Count > 0)
        {
            this.resActorRefList.Add(this._transformDate(actorRefList[0]));
        }
        
        return this.resActorRefList;
    }

    private List<Common.Common_ActorInfo> _randomSelectHero()
    {
        actorRefList = WCGSingleton<WCGRefCoreMgr>.instance.getBattleRaceActors(this._m_iRaceID, EWCGActorType.HERO);
        if (actorRefList == null)
        {
            return null;
        }
        // With fewer than two heroes all are used; otherwise two distinct heroes are drawn,
        // without the level check.
        if (actorRefList.Count < 2)
        {
            return this._transformDateList(actorRefList);
        }

        return this._transformDateList(_randomSelectActor(actorRefList, 2, false));
    }

    private void _checkActorWithLevel(List<WCGActorRefObj> _beforeActorRefList, out List<WCGActorRefObj> _actorRefList)
    {
        // 若随机结果中没有1级怪物,则随机替换一个为1级怪物
        _actorRefList = _beforeActorRefList;
        // The out list is the same object as the input, so changes happen in place. The scan stops
        // at the first null slot, which it fills with a level-1 actor, or at the first actor
        // already at recommend_condition 1. If neither appears, one random entry is removed and a
        // level-1 actor appended, keeping six entries.
        for (int i = 0; i < _actorRefList.Count; i++)
        {
            if (_actorRefList[i] == null)
            {
                _actorRefList[i] = _selectActorWithLevel(1);
                return;
            }

            if (_actorRefList[i].recommend_condition == 1)
            {
                return;
            }
        }
        _actorRefList.RemoveAt(ran.Next(0, _actorRefList.Count));
        // _selectActorWithLevel returns null when no NORMAL actor has that condition;
        // _transformDateList then drops the null, leaving five units.
        _actorRefList.Add(_selectActorWithLevel(1));
    }

    private WCGActorRefObj _selectActorWithLevel(int _level)
    {
        // Reloads the NORMAL list into the shared field, overwriting what the caller left there;
        // the first match in table order wins.
        actorRefList = WCGSingleton<WCGRefCoreMgr>.instance.getBattleRaceActors(this._m_iRaceID, EWCGActorType.NORMAL);

        if (actorRefList == null)
        {
            return null;
        }
        for (int i = 0; i < actorRefList.Count; i++)
        {
            if (actorRefList[i].recommend_condition == _level)
            {
                return actorRefList[i];
            }
        }
        return null;
    }

    private List<WCGActorRefObj> _randomSelectActor(List<WCGActorRefObj> _actorRefList, int _maxValue, bool _check)
    {
        if (_actorRefList == null)
        {
            return null;
        }

        // This local list hides the field of the same name, so the picks do not touch the shared
        // scratch list.
        List<WCGActorRefObj> actorRefList = new List<WCGActorRefObj>();
        // Draws with replacement and discards repeats until _maxValue distinct entries are
        // collected; both callers pass at least _maxValue entries, which the loop needs in order
        // to finish.
        while (actorRefList.Count < _maxValue)
        {
            tempActorRef = _actorRefList[ran.Next(0, _actorRefList.Count)];
            if (!actorRefList.Contains(tempActorRef))
            {
                actorRefList.Add(tempActorRef);
            }
        }

        if (_check)
        {
            this._checkActorWithLevel(actorRefList, out actorRefList);

        }
        
        return actorRefList;
    }

    private List<Common.Common_ActorInfo> _transformDateList(List<WCGActorRefObj> _actorRefList)
    {
        if (_actorRefList == null)
        {
            return null;
        }
        WCGActorRefObj actorRef;
        List<Common.Common_ActorInfo> lResActorInfoList = new List<Common.Common_ActorInfo>();
        for (int i = 0; i < _actorRefList.Count; i++)
        {
            actorRef = _actorRefList[i];
            if (actorRef == null)
            {
                continue;
            }
            lResActorInfoList.Add(this._transformDate(actorRef));
        }
        return lResActorInfoList;
    }

    private Common.Common_ActorInfo _transformDate(WCGActorRefObj _actorRef)
    {
        if (_actorRef == null)
        {
            return null;
        }
        Common.Common_ActorInfo temp = new Common.Common_ActorInfo();
        temp.setActorId(_actorRef.id);
        // Every actor built from a table row starts at level 1.
        temp.setLvl(1);
        return temp;
    }

}

public class WCGAiPlayer
{
    public WCGAiPlayer()
    {
    }

    public static List<Common.Common_ActorInfo> transformDateList(List<WCGSimpleActorInfo> _actorInfo)
    {
        if (_actorInfo == null)
        {
            return null;
        }
        WCGSimpleActorInfo actorInfo;
        List<Common.Common_ActorInfo> lResActorInfoList = new List<Common.Common_ActorInfo>();
        for (int i = 0; i < _actorInfo.Count; i++)
        {
            actorInfo = _actorInfo[i];
            if (actorInfo == null)
            {
                continue;
            }
            lResActorInfoList.Add(transformDate(actorInfo));
        }
        return lResActorInfoList;
    }

    public static Common.Common_ActorInfo transformDate(WCGSimpleActorInfo _actorInfo)
    {
        if (_actorInfo == null)
        {
            return null;
        }
        Common.Common_ActorInfo temp = new Common.Common_ActorInfo();
        temp.setActorId(_actorInfo.actorID);
        // Unlike the random draw, these records keep their own level.
        temp.setLvl(_actorInfo.actorLevel);
        return temp;
    }
}
