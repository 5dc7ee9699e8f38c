/*
 * Turns server lineup and team-member messages into client-side records for a team or room screen.
 * WCGTeamMemberLineUpInfo copies a lineup's race, town level, a filtered actor list and the hero
 * list, and IsLegal reports whether both lists hold something. WCGTeamMemberInfo has one
 * constructor per message kind (match team member, custom-room player, match player, campaign room
 * user). Each constructor builds its lineup through WCGTeamMemberLineUpInfo and resolves icon and
 * race name through the WCGRefCoreMgr and WCGTextTranslate singletons. Later updates go through
 * the refresh methods, which change single fields in place, while refreshLineUpInfo swaps in a
 * whole new lineup object.
 */
using System.Collections.Generic;
using Common;

//------------------------
//队伍队员阵容信息
//------------------------
public class WCGTeamMemberLineUpInfo
{
    private long _m_lRaceID = 0;//种族编号
    private int _m_iCitylvl = 0;//城镇等级

    //角色列表
    private List<WCGTeamMemberLineUpActorInfo> _m_lActorList = null;
    //英雄列表
    private List<WCGTeamMemberLineUpActorInfo> _m_lHeroActorList = null;
    //队伍技能列表
    private List<long> _m_lTeamSkillIdList = null;

    /// <summary>
    /// Given a null lineup the constructor returns at once, leaving race ID and city level at 0 and
    /// both lists null, so IsLegal is false. A null actor or hero list inside the lineup likewise
    /// leaves the matching list null rather than empty.
    /// </summary>
    public WCGTeamMemberLineUpInfo(Common_Lineup _lineupInfo)
    {
        if (_lineupInfo == null) { return; }

        _m_lRaceID = _lineupInfo.getRaceId();
        _m_iCitylvl = _lineupInfo.getCityLvl();

        WCGTeamMemberLineUpActorInfo _actor = null;
        List<Common_ActorInfo> _actorList = _lineupInfo.getActorList();
        if (_actorList != null)
        {
            _m_lActorList = new List<WCGTeamMemberLineUpActorInfo>();
            for (int n = 0; n < _actorList.Count; n++)
            {
                _actor = new WCGTeamMemberLineUpActorInfo(_actorList[n]);
                // Houses and bow towers are dropped here, and actors with no ref (a lineup's empty
                // house or bow tower slot, id 0), so they never count toward the actor total that
                // IsLegal checks.
                if (_actor.ActorRefObj == null || _actor.ActorRefObj.actor_unit_type == EWCGActorUnitType.HOUSE || _actor.ActorRefObj.actor_unit_type == EWCGActorUnitType.BOW_TOWER) { continue; }
                _m_lActorList.Add(_actor);
            }
        }

        List<Common_ActorInfo> _heroList = _lineupInfo.getHeroActorList();
        if (_heroList != null)
        {
            _m_lHeroActorList = new List<WCGTeamMemberLineUpActorInfo>();
            for (int n = 0; n < _heroList.Count; n++)
            {
                // Heroes are kept exactly as given: unlike actors, none are filtered out.
                _actor = new WCGTeamMemberLineUpActorInfo(_heroList[n]);
                _m_lHeroActorList.Add(_actor);
            }
        }
    }

    public long RaceID
    {
        get { return _m_lRaceID; }
    }

    public int CityLvl
    {
        get { return _m_iCitylvl; }
    }

    public List<WCGTeamMemberLineUpActorInfo> ActorList
    {
        get { return _m_lActorList; }
    }

    public List<WCGTeamMemberLineUpActorInfo> HeroList
    {
        get { return _m_lHeroActorList; }
    }

    public List<long> TeamSkillIDList
    {
        get { return _m_lTeamSkillIdList; }
    }

    /// <summary>
    /// True only when both lists exist and each has at least one entry. For example, three soldiers
    /// and no heroes gives false, and so does a lineup whose actors were all houses or bow towers,
    /// since those never reach the actor list.
    /// </summary>
    public bool IsLegal()
    {
        if (_m_lActorList == null || _m_lHeroActorList == null) { return false; }

        return (_m_lActorList.Count > 0 && _m_lHeroActorList.Count > 0);
    }
}

//--------------------------
//队伍队员信息
//--------------------------
public class WCGTeamMemberInfo
{
    private long _m_lUid = 0;//队伍成员编号
    private WCGGTextureIndex _m_wPlayerIcon = null;//玩家头像
    private string _m_sName;//玩家名称
    private bool _m_bIsReady = false;//是否已准备
    private bool _m_bIsTeamLeader = false;//是否是队伍队长

    private WCGTeamMemberLineUpInfo _m_wLineUpInfo = null;//阵容信息

    private bool _m_bIsAI = false;
    private EWCGDifficulty _m_eAILevel;//AI等级
    private long _m_lAIRace = 0;//AI种族id
    private bool _m_bIsRandomRace = false;//是否为随机种族
    private string _m_sAIRaceName;//AI种族名称
    private bool _m_bIsOffLine = false;//玩家是否处于离线状态
    /// <summary>
    /// 等级信息
    /// </summary>
    private WCGGradeInfo _m_giGrade = null;

    private WCGGTextureIndex _m_wAIIcon = null;

    /// <summary>
    /// Changed only through refreshEditorLineupInfoState; no constructor sets it.
    /// </summary>
    private bool _m_bIsEditorLineupInfo = false;
    /// <summary>
    /// 初始化玩家
    /// </summary>
    public WCGTeamMemberInfo(Common.ZALSALIO_MatchTeamMember _teamMember ,bool _IsTeamLeader)
    {
        // The leader flag comes from the caller, not the message. AI fields and offline state keep
        // their defaults here, and AIRaceName stays null.
        if (_teamMember == null) { return; }

        _m_lUid = _teamMember.getUid();
        _m_wPlayerIcon = null ;
        _m_sName = _teamMember.getCname();
        _m_bIsReady = _teamMember.getIsReady();
        _m_bIsTeamLeader = _IsTeamLeader;

        _m_wLineUpInfo = new WCGTeamMemberLineUpInfo(_teamMember.getLineup());
        _m_giGrade = new WCGGradeInfo();
        _m_giGrade.grade_id = _teamMember.getGrades();
        _m_giGrade.star_honer = _teamMember.getStarhoner();
        _m_giGrade.legend_score = _teamMember.getLegendscore();
        // When the icon ID has no entry in playerIconMap, PlayerIcon stays null.
        WCGPlayerIconRefObj _iconRef = WCGSingleton<WCGRefCoreMgr>.instance.playerIconMap.getRef(_teamMember.getIcon());
        if (_iconRef != null)
        {
            _m_wPlayerIcon = _iconRef.texIcon;
        }


    }

    /// <summary>
    /// 初始化AI
    /// </summary>
    public WCGTeamMemberInfo(Common.ZALSALIO_CustomRoomPlayer _teamMember)
    {
        // Here leader status is the room host flag, and offline is the inverse of the message's
        // online flag.
        if (_teamMember == null) { return; }

        _m_lUid = _teamMember.getUid();
        _m_sName = _teamMember.getName();
        _m_bIsReady = _teamMember.getIsReady();
        _m_bIsTeamLeader = _teamMember.getIsHost();

        _m_bIsAI = _teamMember.getIsAI();
        _m_eAILevel = (EWCGDifficulty)_teamMember.getAiLevel();
        _m_lAIRace = _teamMember.getAiRace();
        _m_bIsRandomRace = _teamMember.getIsRandomRace();

        _m_wLineUpInfo = new WCGTeamMemberLineUpInfo(_teamMember.getLineup());

        _m_bIsOffLine = !_teamMember.getIsOnline();

        _m_giGrade = new WCGGradeInfo();
        _m_giGrade.grade_id = _teamMember.getGrades();
        _m_giGrade.star_honer = _teamMember.getStarhoner();
        _m_giGrade.legend_score = _teamMember.getLegendscore();

        //获取AI种族名称
        WCGRaceRefObj _raceRef = WCGSingleton<WCGRefCoreMgr>.instance.raceMap.getRef(_m_lAIRace);
        // A race ID with no entry in raceMap, which includes 0, falls back to the translated
        // random-race text.
        if (_raceRef != null)
        {
            _m_sAIRaceName = WCGSingleton<WCGTextTranslate>.instance.getLanguage(_raceRef.race_name);
        }
        else
        {
            _m_sAIRaceName = WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*randomrace");
        }

        // An AI with icon 0 gets a robot icon chosen by difficulty: the index is level minus one,
        // clamped to the last entry. With three robot icons, level 2 picks index 1, while level 5
        // gives index 4, which is past the end, so index 2 is used. Returning on a missing or
        // empty list leaves the icon null; this is the last step, so nothing else is skipped.
        if (_m_bIsAI && _teamMember.getIcon() == 0)
        {
            List<WCGGTextureIndex> _iconList = WCGSingleton<WCGRefCoreMgr>.instance.general.robot_icon_list;
            if (_iconList == null || _iconList.Count <= 0) { return; }

            int tempIndex = _teamMember.getAiLevel() - 1;
            if (tempIndex >= _iconList.Count)
            {
                _m_wPlayerIcon = _iconList[_iconList.Count - 1];
            }
            else
            {
                _m_wPlayerIcon = _iconList[tempIndex];
            }

        }
        else
        {
            //获取玩家头像
            WCGPlayerIconRefObj _iconRef = WCGSingleton<WCGRefCoreMgr>.instance.playerIconMap.getRef(_teamMember.getIcon());
            if (_iconRef != null)
            {
                _m_wPlayerIcon = _iconRef.texIcon;
            }
        }
    }

    /// <summary>
    /// 初始化玩家（多人模式）
    /// </summary>
    public WCGTeamMemberInfo(Common.ZALSALIO_MatchPlayerInfo _teamMember)
    {
        // Built for multiplayer matches: never leader, never AI, always online, with an empty race
        // name. No grade info is created here, so gradeInfo stays null, as it also does in the
        // campaign constructor below.
        if (_teamMember == null) { return; }

        _m_lUid = _teamMember.getUid();

        _m_sName = _teamMember.getPlayerName();
        _m_bIsReady = _teamMember.getIsReady();
        _m_bIsTeamLeader = false;

        _m_bIsAI = false;
        _m_eAILevel = EWCGDifficulty.NONE;
        _m_lAIRace = 0;
        _m_bIsRandomRace = false;

        _m_wLineUpInfo = new WCGTeamMemberLineUpInfo(_teamMember.getLineup());
        _m_bIsOffLine = false;
        _m_sAIRaceName = string.Empty;

        //获取玩家头像
        WCGPlayerIconRefObj _iconRef = WCGSingleton<WCGRefCoreMgr>.instance.playerIconMap.getRef(_teamMember.getPlayerIcon());
        if (_iconRef != null)
        {
            _m_wPlayerIcon = _iconRef.texIcon;
        }
    }

    /// <summary>
    /// 战役-推送战役玩家列表
    /// </summary>
    public WCGTeamMemberInfo(ZALSALIO.p002_MatchOp.ZALSALIO_002_010_NormalRoomUserInfo _teamMember)
    {
        // Campaign room users always count as ready and online; the AI level is copied, but the
        // race is fixed at 0 and IsRandomRace is false.
        if (_teamMember == null) { return; }
        _m_lUid = _teamMember.getUid();
        _m_sName = _teamMember.getCname();
        _m_bIsReady = true;
        _m_bIsTeamLeader = false;

        _m_bIsAI = _teamMember.getIsAI();
        _m_eAILevel = (EWCGDifficulty)_teamMember.getAiLevel();
        _m_lAIRace = 0;
        _m_bIsRandomRace = false;

        _m_wLineUpInfo = new WCGTeamMemberLineUpInfo(_teamMember.getLineupInfo());
        _m_bIsOffLine = false;
        _m_sAIRaceName = string.Empty;

        // Same robot-icon choice as the custom-room constructor, clamped to the last icon for high
        // levels.
        if (_m_bIsAI && _teamMember.getIcon() == 0)
        {
            List<WCGGTextureIndex> _iconList = WCGSingleton<WCGRefCoreMgr>.instance.general.robot_icon_list;
            if (_iconList == null || _iconList.Count <= 0) { return; }

            int tempIndex = _teamMember.getAiLevel() - 1;
            if (tempIndex >= _iconList.Count)
            {
                _m_wPlayerIcon = _iconList[_iconList.Count - 1];
            }
            else
            {
                _m_wPlayerIcon = _iconList[tempIndex];
            }

        }
        else
        {
            //获取玩家头像
            WCGPlayerIconRefObj _iconRef = WCGSingleton<WCGRefCoreMgr>.instance.playerIconMap.getRef(_teamMember.getIcon());
            if (_iconRef != null)
            {
                _m_wPlayerIcon = _iconRef.texIcon;
            }
        }
    }

    public long UID
    {
        get { return _m_lUid; }
    }

    public WCGGTextureIndex PlayerIcon
    {
        get { return _m_wPlayerIcon; }
    }

    public string Name
    {
        get { return _m_sName; }
    }

    public bool IsReady
    {
        get { return _m_bIsReady; }
    }

    public bool IsTeamLeader
    {
        get { return _m_bIsTeamLeader; }
    }

    public WCGTeamMemberLineUpInfo LineUpInfo
    {
        get { return _m_wLineUpInfo; }
    }

    public bool IsAI
    {
        get { return _m_bIsAI; }
    }

    public EWCGDifficulty AILevel
    {
        get { return _m_eAILevel; }
    }

    public long AIRaceID
    {
        get { return _m_lAIRace; }
    }

    public string AIRaceName
    {
        get { return _m_sAIRaceName; }
    }

    public bool IsRandomRace
    {
        get { return _m_bIsRandomRace; }
    }

    public bool IsOffLine
    {
        get { return _m_bIsOffLine;  }
    }

    public WCGGradeInfo gradeInfo
    {
        get { return _m_giGrade; }
    }

    public bool IsEditorLineupInfo
    {
        get { return _m_bIsEditorLineupInfo; }
    }

    /// <summary>
    /// Sets the race and returns its translated name. A race of 0 yields the random-race text,
    /// while a nonzero ID missing from raceMap keeps whatever name was stored before. IsRandomRace
    /// is left unchanged, unlike in refreshRobotSetting.
    /// </summary>
    public string refreshRaceInfo(long _raceID)
    {
        _m_lAIRace = _raceID;
        //获取AI种族名称
        if (_m_lAIRace == 0)
        {
            string tempStr = WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*randomrace");
            _m_sAIRaceName = tempStr;
            return tempStr;
        }

        WCGRaceRefObj _raceRef = WCGSingleton<WCGRefCoreMgr>.instance.raceMap.getRef(_m_lAIRace);
        if (_raceRef != null)
        {
            _m_sAIRaceName = WCGSingleton<WCGTextTranslate>.instance.getLanguage(_raceRef.race_name);
        }
        return _m_sAIRaceName;
    }
    public void refreshDifficulty(EWCGDifficulty _difficulty)
    { 
        _m_eAILevel = _difficulty;
    }

    /// <summary>
    /// 刷新阵容
    /// </summary>
    public void refreshLineUpInfo(Common.Common_Lineup _lineupInfo)
    {
        // A null lineup is ignored and the old one kept. Otherwise a fresh object replaces it, so
        // anyone still holding the previous LineUpInfo keeps the old data.
        if (_lineupInfo == null) { return; }

        _m_wLineUpInfo = new WCGTeamMemberLineUpInfo(_lineupInfo);
    }

    /// <summary>
    /// 刷新队伍成员（玩家）准备状态
    /// </summary>
    public void refreshReadyState(bool _isReady)
    {
        _m_bIsReady = _isReady;
    }

    /// <summary>
    /// 刷新是否为队伍领队状态
    /// </summary>
    public void refreshTeamLeaderState(bool _isTeamLeader)
    {
        _m_bIsTeamLeader = _isTeamLeader;
    }

    /// <summary>
    /// 刷新离线状态
    /// </summary>
    public void refreshOnLineState(bool _isOnline)
    {
        _m_bIsOffLine = !_isOnline;
    }

    /// <summary>
    /// 重新刷新机器人设置（种族，难度）
    /// </summary>
    public void refreshRobotSetting(long _raceId,EWCGDifficulty _type)
    {
        // Race 0 marks the member as random race. Any race without a raceMap entry, 0 or not,
        // shows the random-race text, but only 0 sets IsRandomRace.
        _m_lAIRace = _raceId;
        _m_eAILevel = _type;
        _m_bIsRandomRace = (_raceId == 0);
        WCGRaceRefObj _raceRef = WCGSingleton<WCGRefCoreMgr>.instance.raceMap.getRef(_m_lAIRace);
        if (_raceRef != null)
        {
            _m_sAIRaceName = WCGSingleton<WCGTextTranslate>.instance.getLanguage(_raceRef.race_name);
        }
        else
        {
            _m_sAIRaceName = WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*randomrace");
        }
    }

    public void refreshEditorLineupInfoState(bool _isEditor)
    {
        _m_bIsEditorLineupInfo = _isEditor;
    }
}
