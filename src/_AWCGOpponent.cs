using System.Collections.Generic;

/// <summary>
/// _AWCGOpponent是指战斗时的一个角色与其相关的信息，战斗规则中有可能有两个相同的角色同时在战斗中出现，
/// 因此 race 模块是不可用的， 相反 uid 模块提供这一功能，因为每一个 _AWCGOpponent 当被选择时都被给予一个唯一的
/// 数字标志。
/// </summary>
public abstract class _AWCGOpponent
{
    protected long _m_lUid;

    /// <summary>
    /// 角色 id
    /// </summary>
    public long raceId;
    /// <summary>
    /// 城市等级
    /// </summary>
    public int cityLevel;

    /// <summary>
    /// 角色团队成员
    /// </summary>
    public List<WCGLinkActor> actorIds = new List<WCGLinkActor>();
    /// <summary>
    /// 角色英雄成员
    /// </summary>
    public List<WCGLinkActor> heroIds = new List<WCGLinkActor>();
    /// <summary>
    /// 角色组成员
    /// </summary>
    public WCGMapGroupObj groupObj;

    protected AiInfo aiInfo = new AiInfo();

    /// <summary>
    /// Null card lists are allowed and leave the lists empty; the uid is not set here, so it stays
    /// 0 unless set elsewhere.
    /// </summary>
    public _AWCGOpponent(WCGMapRefObj _map, long _raceId, int _cityLvl, int _groupId, List<Common.Common_ActorInfo> _actorIds, List<Common.Common_ActorInfo> _heroIds, bool _isAI, EWCGDifficulty _difficulty, int _autoBattleID)
    {
        raceId = _raceId;
        cityLevel = _cityLvl;

        // Assumes _map is not null; the group lookup result is stored as-is.
        groupObj = _map.GetGroupObj(_groupId);

        aiInfo.isAI = _isAI;
        aiInfo.difficulty = _difficulty;
        aiInfo.autoBattleID = _autoBattleID;

        Common.Common_ActorInfo tSubInfo = null;

        if (_actorIds != null)
        {
            for (int i = 0; i < _actorIds.Count; i++)
            {
                tSubInfo = _actorIds[i];
                actorIds.Add(new WCGLinkActor()
                {
                    Id = tSubInfo.getActorId(),
                    level = tSubInfo.getLvl()
                });
            }
        }

        if (_heroIds != null)
        {
            for (int i = 0; i < _heroIds.Count; i++)
            {
                tSubInfo = _heroIds[i];
                heroIds.Add(new WCGLinkActor()
                {
                    Id = tSubInfo.getActorId(),
                    level = tSubInfo.getLvl()
                });
            }
        }
    }

    public abstract bool isCurPlayer {get;}
    public abstract WCGGTextureIndex playerHeadPic { get; }
    public abstract string playerName { get; }

    /// <summary>
    /// Rank badge and rank name of the player; none unless the opponent's data carries a rank.
    /// </summary>
    public virtual WCGGTextureIndex playerRankPic { get { return null; } }
    public virtual string PlayerRankName { get { return string.Empty; } }

    /// <summary>
    /// 添加卡牌
    /// </summary>
    /// <param name="_cardId">卡牌id</param>
    /// <param name="_level">卡牌等级</param>
    /// <returns></returns>
    public bool addCard(long _cardId, int _level)
    {
        // An id already held as either an actor or a hero is refused, so each card appears at most
        // once in total.
        if (isSelectedCard(_cardId)) return false;
        WCGActorRefObj tActorRef = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(_cardId);
        if(tActorRef == null)
        {
            return false;
        }
        // Heroes and other actors go to separate lists, based on the actor type in the config.
        if (tActorRef.actor_type == EWCGActorType.HERO)
            heroIds.Add(new WCGLinkActor() { Id = _cardId, level = _level });
        else
            actorIds.Add(new WCGLinkActor() { Id = _cardId, level = _level });
        return true;
    }

    ///////////////////////////////
    ////////// Info Functions /////
    ///////////////////////////////
    public long uid
    {
        get { return _m_lUid; }
    }

    public bool IsAi
    {
        get { return aiInfo == null ? false : aiInfo.isAI; }
    }

    public EWCGDifficulty Difficulty
    {
        // CRAZY, the highest, is the fallback difficulty, but aiInfo is always created at
        // construction, so this only applies if a subclass sets it to null.
        get { return aiInfo == null ? EWCGDifficulty.CRAZY : aiInfo.difficulty; }
    }

    public int AutoBattleID
    {
        get { return aiInfo == null ? 0 : aiInfo.autoBattleID; }
    }

    /// <summary>
    /// Voice switches as last told by the server in battle; null until the first notice.
    /// </summary>
    protected Common.Common_VoiceSetting _m_voiceSetting;

    public bool IsHaveVoiceSetting
    {
        get { return _m_voiceSetting != null; }
    }

    public bool isSpeakerOn()
    {
        return _m_voiceSetting != null && _m_voiceSetting.getIsSpeakerOn();
    }

    public bool isMicroOn()
    {
        return _m_voiceSetting != null && _m_voiceSetting.getIsMicroOn();
    }

    public void setVoiceSetting(Common.Common_VoiceSetting _voiceSetting)
    {
        _m_voiceSetting = _voiceSetting;
    }

    public bool isSelectedCard(long _cardId)
    {
        // Null entries are skipped, not treated as a match.
        WCGLinkActor tLinkActor = null;
        for(int i = 0; i < actorIds.Count; i ++)
        {
            tLinkActor = actorIds[i];
            if (tLinkActor == null) continue;
            if (tLinkActor.Id == _cardId) return true;
        }

        for (int i = 0; i < heroIds.Count; i++)
        {
            tLinkActor = heroIds[i];
            if (tLinkActor == null) continue;
            if (tLinkActor.Id == _cardId) return true;
        }
        return false;
    }
}
