/*
 * Client-side models for guild data, built from server message objects: the editable base profile
 * with its join settings, the full guild summary, members, applicants, chat lines, and
 * card-donation requests with their per-donor tallies and logs. Most types copy message fields in
 * a constructor or refresh method and expose read-only properties. Several resolve ids against the
 * WCGRefCoreMgr tables when set and keep both the ref object and its icon. WCGuildBaseInfo also
 * holds option lists that the editor steps through with wrap-around. Donation requests derive a
 * state from the local player's cards, currency, level and tally, and isPlayerCanDonate turns that
 * state into a yes or no plus an optional tip.
 */
using System.Collections.Generic;
using Common;
using System;

public class WCGuildBaseInfo {

    protected string _m_sName;
    /// <summary>
    /// Resolved ref for the icon id, or null when the id has no table row; _m_iIcon is derived from
    /// it.
    /// </summary>
    protected WCGGuildIconRefObj _m_lIconRef;
    protected string _m_sManifesto;
    protected WCGNationalIconRefObj _m_lNationalIconRef;
    /// <summary>
    /// Raw grade id; joinConditionGrade looks it up on each read rather than caching the ref.
    /// </summary>
    protected long _m_lJoinGradeId;
    /// <summary>
    /// Stored by casting the server's int to EWCGGuildJoinLimit, so a value outside the enum is
    /// kept as the raw number.
    /// </summary>
    protected EWCGGuildJoinLimit _m_eReviewType;

    // 公会图标
    protected WCGGTextureIndex _m_iIcon;
    // 国籍图标
    protected WCGGSpriteIndex _m_iNationalIcon;

    /// <summary>
    /// Every EWCGGuildJoinLimit value in the order Enum.GetValues returns them, which is sorted by
    /// value. The join-limit stepping methods walk this list.
    /// </summary>
    protected List<EWCGGuildJoinLimit> _m_lJoinLimitList;
    /// <summary>
    /// Grade refs a guild may require for joining, in general-config order. An entry is null where
    /// a config id has no grade row.
    /// </summary>
    protected List<WCGGradesRefObj> _m_lJoinConditionList;

    public WCGuildBaseInfo(string _name, long _iconId, string _manifesto, long _nationalId, long _joinGradeId, int _reviewType)
    {
        _m_sName = _name;
        _setIcon(_iconId);
        _setNationalIcon(_nationalId);
        _m_sManifesto = _manifesto;
        _m_lJoinGradeId = _joinGradeId;
        _m_eReviewType = (EWCGGuildJoinLimit)_reviewType;

        _m_lJoinLimitList = new List<EWCGGuildJoinLimit>();
        foreach (EWCGGuildJoinLimit _item in Enum.GetValues(typeof(EWCGGuildJoinLimit)))
        {
            _m_lJoinLimitList.Add(_item);
        }

        _m_lJoinConditionList = new List<WCGGradesRefObj>();
        // Join grades offered in the editor come from the general config; an id missing from the
        // grade table adds a null entry, which the grade-cycling lambdas skip.
        List<long> _list = WCGSingleton<WCGRefCoreMgr>.instance.general.guild_join_condition_list;
        for (int _i = 0; _i < _list.Count; ++_i)
        {
            _m_lJoinConditionList.Add(WCGSingleton<WCGRefCoreMgr>.instance.gradesMap.getRef(_list[_i]));
        }
        
    }

    /// <summary>
    /// Same setup as the parameter constructor, but reads every field from a server base-info
    /// message.
    /// </summary>
    public WCGuildBaseInfo(OBLANOR_GuildBaseInfo _guildBaseInfo)
    {
        _m_sName = _guildBaseInfo.getGuildName();
        _setIcon(_guildBaseInfo.getGuildIcon());
        _setNationalIcon(_guildBaseInfo.getNational());
        _m_sManifesto = _guildBaseInfo.getManifesto();
        _m_lJoinGradeId = _guildBaseInfo.getJoinGrades();
        _m_eReviewType = (EWCGGuildJoinLimit)_guildBaseInfo.getJoinLimit();
        
        _m_lJoinLimitList = new List<EWCGGuildJoinLimit>();
        _m_lJoinConditionList = new List<WCGGradesRefObj>();

        _m_lJoinLimitList = new List<EWCGGuildJoinLimit>();
        foreach(EWCGGuildJoinLimit _item in Enum.GetValues(typeof(EWCGGuildJoinLimit)))
        {
            _m_lJoinLimitList.Add(_item);
        }

        _m_lJoinConditionList = new List<WCGGradesRefObj>();
        List<long> _list = WCGSingleton<WCGRefCoreMgr>.instance.general.guild_join_condition_list;
        for (int _i = 0; _i < _list.Count; ++_i)
        {
            _m_lJoinConditionList.Add(WCGSingleton<WCGRefCoreMgr>.instance.gradesMap.getRef(_list[_i]));
        }
    }

    public string name {
        get {
            return _m_sName;
        }
    }

    public WCGGTextureIndex icon {
        get { 
            return _m_iIcon;
        }
    }

    public WCGGSpriteIndex nationalIcon {
        get { 
            return _m_iNationalIcon;
        }
    }

    public WCGGuildIconRefObj guildIconRef {
        get {
            return _m_lIconRef;
        }
    }

    public WCGNationalIconRefObj guildNationalIconRef {
        get {
            return _m_lNationalIconRef;
        }
    }

    public string manifesto {
        get {
            return _m_sManifesto;
        }
    }

    /// <summary>
    /// Looked up on each access, so it follows the current _m_lJoinGradeId; it is null when that id
    /// has no grade row.
    /// </summary>
    public WCGGradesRefObj joinConditionGrade {
        get {
            return WCGSingleton<WCGRefCoreMgr>.instance.gradesMap.getRef(_m_lJoinGradeId);
        }
    }

    public EWCGGuildJoinLimit reviewType {
        get {
            return _m_eReviewType;
        }
    }

    /// <summary>
    /// Overwrites the profile fields only; the option lists built in the constructor stay as they
    /// are.
    /// </summary>
    public void setGuildBase(string _name, long _iconId, string _manifesto, long _nationalId, long _joinGradeId, int _reviewType)
    {
        _m_sName = _name;
        _setIcon(_iconId);
        _setNationalIcon(_nationalId);
        _m_sManifesto = _manifesto;
        _m_lJoinGradeId = _joinGradeId;
        _m_eReviewType = (EWCGGuildJoinLimit)_reviewType;       
    }

    public void setGuildBase(OBLANOR_GuildBaseInfo _guildBaseInfo)
    {
        // A null message leaves every field unchanged.
        if (_guildBaseInfo == null)
        {
            return;
        }
        _m_sName = _guildBaseInfo.getGuildName();
        _setIcon(_guildBaseInfo.getGuildIcon());
        _setNationalIcon(_guildBaseInfo.getNational());
        _m_sManifesto = _guildBaseInfo.getManifesto();
        _m_lJoinGradeId = _guildBaseInfo.getJoinGrades();
        _m_eReviewType = (EWCGGuildJoinLimit)_guildBaseInfo.getJoinLimit();
        
    }

    /// <summary>
    /// Ids reset to 0 are resolved through the tables like any other id; with no matching row, the
    /// refs and icons become null.
    /// </summary>
    public virtual void reset()
    {
        _m_sName = string.Empty;
        _setIcon(0);
        _setNationalIcon(0);
        _m_sManifesto = string.Empty;
        _m_lJoinGradeId = 0;
        _m_eReviewType = EWCGGuildJoinLimit.NONE;
    }

    private void _setIcon(long _iconId)
    {
        _m_lIconRef = WCGSingleton<WCGRefCoreMgr>.instance.guildIconMap.getRef(_iconId);
        // A missing ref yields a null texture index instead of reading texIcon from null.
        _m_iIcon = _m_lIconRef != null ? _m_lIconRef.texIcon : null;
    }

    private void _setNationalIcon(long _iconId)
    {
        _m_lNationalIconRef = WCGSingleton<WCGRefCoreMgr>.instance.nationalIconMap.getRef(_iconId);
        _m_iNationalIcon = _m_lNationalIconRef != null ? _m_lNationalIconRef.texIcon : null;
    }

    /// <summary>
    /// Returns true only when the name actually changed, so callers can skip a refresh otherwise.
    /// The comparison is ordinal string equality.
    /// </summary>
    public bool setNewName(string _newName)
    {
        if (name.Equals(_newName))
        {
            return false;
        }
        _m_sName = _newName;
        return true;
    }

    /// <summary>
    /// Compares against the current ref's id; an unchanged id returns false and skips the table
    /// lookup.
    /// </summary>
    public bool setNewIcon(long _iconId)
    {
        if (_m_lIconRef.id == _iconId)
        {
            return false;
        }
        _setIcon(_iconId);
        return true;
    }

    /// <summary>
    /// Same change check as setNewIcon, applied to the national icon ref.
    /// </summary>
    public bool setNewNationalIcon(long _iconId)
    {
        if (_m_lNationalIconRef.id == _iconId)
        {
            return false;
        }
        _setNationalIcon(_iconId);
        return true;
    }

    
    #region 修改选项
    /// <summary>
    /// Steps back one entry from the current review type, wrapping from the first entry to the
    /// last. With three values, the first gives the third and the second gives the first. It only
    /// returns the neighbour and does not change _m_eReviewType.
    /// </summary>
    public EWCGGuildJoinLimit getLastJoinLimit()
    {
        int _index = _m_lJoinLimitList.IndexOf(_m_eReviewType);
        if (_index == 0)
        {
            _index = _m_lJoinLimitList.Count - 1;
        }
        else
        {
            _index--;
        }
        return _m_lJoinLimitList[_index];
    }

    /// <summary>
    /// Forward counterpart: the last entry wraps to the first, and the first gives the second.
    /// </summary>
    public EWCGGuildJoinLimit getNextJoinLimit()
    {
        int _index = _m_lJoinLimitList.IndexOf(_m_eReviewType);
        if (_index == _m_lJoinLimitList.Count - 1)
        {
            _index = 0;
        }
        else
        {
            _index++;
        }
        return _m_lJoinLimitList[_index];
    }

    /// <summary>
    /// Wraps like the join limit: a grade not found, like the first grade, wraps to the last.
    /// </summary>
    public WCGGradesRefObj getLastJoinCondition()
    {
        // Null entries never match, so grades missing from the table are passed over by the
        // search.
        int _index = _m_lJoinConditionList.FindIndex((_gradeRef)=> {
                return _gradeRef != null && _gradeRef.id == _m_lJoinGradeId;
        });
        if (_index <= 0)
        {
            _index = _m_lJoinConditionList.Count - 1;
        }
        else
        {
            _index--;
        }
        // The neighbour returned can be a null entry when that config id had no grade row.
        return _m_lJoinConditionList[_index];
    }

    public WCGGradesRefObj getNextJoinCondition()
    {
        int _index = _m_lJoinConditionList.FindIndex((_gradeRef) => {
            return _gradeRef != null && _gradeRef.id == _m_lJoinGradeId;
        });
        // A grade id not in the list gives index -1, and the increment turns that into 0, so it
        // lands on the first grade; the last grade also wraps to the first.
        if (_index == _m_lJoinConditionList.Count - 1)
        {
            _index = 0;
        }
        else
        {
            _index++;
        }
        return _m_lJoinConditionList[_index];
    }
    #endregion
}

/// <summary>
/// Full guild summary: the base profile plus id, level, experience, member count and creation time,
/// with the guild-level ref supplying the member cap.
/// </summary>
public class WCGCommonGuildInfo : WCGuildBaseInfo
{
    protected long _m_lId;
    protected int _m_iLevel;
    protected int _m_iExp;
    protected int _m_iCreateTime;
    protected int _m_iMemberCount;
    protected DateTime _m_dtCreateTime;
    /// <summary>
    /// Member cap from the guild-level table; it keeps its previous value when the level has no
    /// row.
    /// </summary>
    protected int _m_iMaxCount;
    protected WCGGuildLevelRefObj _m_glGuildLevel;

    public WCGCommonGuildInfo(Common_GuildInfo _info) :
        base(_info.getGuildName(), _info.getGuildIcon(),
            _info.getManifesto(), _info.getNational(),
            _info.getJoinGrades(), _info.getJoinLimit())
    {
        _m_lId = _info.getGuildId();
        _m_iMemberCount = _info.getMemberCnt();
        _m_iLevel = _info.getLevel();
        _m_iExp = _info.getExp();
        // Creation time arrives in seconds and is scaled to milliseconds for FromUTC, so
        // 1,600,000,000 becomes 1,600,000,000,000. The 1000L makes the product a long, so it does
        // not overflow int.
        _m_dtCreateTime = WCGTimeUtil.FromUTC(_info.getCreateTime()*1000L);
        _m_glGuildLevel = WCGSingleton<WCGRefCoreMgr>.instance.guildLevelMap.getRef(_m_iLevel);
        if (_m_glGuildLevel != null)
            _m_iMaxCount = _m_glGuildLevel.max_member_num;
    }

    public long Id
    {
        get
        {
            return _m_lId;
        }
    }

    public WCGGuildLevelRefObj guildLevel
    {
        get
        {
            return _m_glGuildLevel;
        }
    }

    public virtual int memberCount
    {
        get
        {
            return _m_iMemberCount;
        }
    }

    public int maxCount
    {
        get
        {
            return _m_iMaxCount;
        }
    }

    public int level
    {
        get
        {
            return _m_iLevel;
        }
    }

    public int exp
    {
        get
        {
            return _m_iExp;
        }
    }

    public string joinGradeDesc
    {
        get {
           // Translates the grade's name first, then passes it into the join-condition text; grade
           // id 3, for example, looks up #*grade_name_3 and inserts the result.
           return WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*guild_join_condition",
                                            WCGSingleton<WCGTextTranslate>.instance.getLanguage(string.Format("#*grade_name_{0}", _m_lJoinGradeId)));
        }
    }

    public string joinLimitDesc
    {
        get
        {
            // string.Format writes the enum by name, so NONE gives #*guild_join_limit_NONE; a
            // value not defined in the enum prints as its number.
            return WCGSingleton<WCGTextTranslate>.instance.getLanguage(string.Format("#*guild_join_limit_{0}", _m_eReviewType));
        }
    }

    /// <summary>
    /// Refreshes an existing object in place from a newer message. It runs the same steps as the
    /// constructor, with the base fields set through setGuildBase.
    /// </summary>
    public void setCommonGuild(Common_GuildInfo _info)
    {
        setGuildBase(_info.getGuildName(), _info.getGuildIcon(),
            _info.getManifesto(), _info.getNational(),
            _info.getJoinGrades(), _info.getJoinLimit());
        _m_lId = _info.getGuildId();
        _m_iMemberCount = _info.getMemberCnt();
        _m_iLevel = _info.getLevel();
        _m_iExp = _info.getExp();
        _m_dtCreateTime = WCGTimeUtil.FromUTC(_info.getCreateTime()*1000L);
        _m_glGuildLevel = WCGSingleton<WCGRefCoreMgr>.instance.guildLevelMap.getRef(_m_iLevel);
        if (_m_glGuildLevel != null)
            _m_iMaxCount = _m_glGuildLevel.max_member_num;
    }

    /// <summary>
    /// Clears the derived fields as well. Creation time becomes whatever FromUTC returns for 0.
    /// </summary>
    public override void reset()
    {
        base.reset();      
        _m_lId = 0;
        _m_iMemberCount = 0;
        _m_iLevel = 0;
        _m_iExp = 0;
        _m_dtCreateTime = WCGTimeUtil.FromUTC(0);
        _m_glGuildLevel = null;
        _m_iMaxCount = 0;    
    }
}

/// <summary>
/// Guild member view built on WCGPlayerBase, adding post, presence state and online flag, and
/// sortable for member lists.
/// </summary>
public class WCGGuildMemberInfo : WCGPlayerBase, IComparable<WCGGuildMemberInfo>
{
    private EWCGGuildPost _m_iGuildPost;
    private EWCGUserState _m_eState;
    private bool _m_bIsOnline;
    
    public WCGGuildMemberInfo(Common_GuildMemberInfo _data):
        base(_data.getUid(), _data.getPlayerLevel(),
            _data.getPlayerName(), _data.getPlayerIcon(),
            (int)_data.getGrades(), _data.getStarhoner(), (int)_data.getLegendscore())
    {
        _m_iGuildPost = (EWCGGuildPost)_data.getGuildPost();
        _m_eState = (EWCGUserState)_data.getState();
        _m_bIsOnline = _data.getIsOnline();
    }

	public EWCGGuildPost guildPost {
		get {
			return _m_iGuildPost;
		}
	}

	public EWCGUserState state {
		get {
			return _m_eState;
		}
	}

	public bool isOnline {
		get {
			return _m_bIsOnline;
		}
	}

	public void setMember(Common_GuildMemberInfo _data)
    {
        setBaseInfo(_data.getUid(), _data.getPlayerLevel(),
            _data.getPlayerName(), _data.getPlayerIcon(),
            (int)_data.getGrades(), _data.getStarhoner(), (int)_data.getLegendscore());
        _m_iGuildPost = (EWCGGuildPost)_data.getGuildPost();
        _m_eState = (EWCGUserState)_data.getState();
        _m_bIsOnline = _data.getIsOnline();
    }

    /// <summary>
    /// Returns whether the flag changed, so callers refresh only on a real change; setUserState
    /// follows the same rule.
    /// </summary>
    public bool setOnline(bool _online)
    {
        if (_m_bIsOnline == _online)
        {
            return false;
        }
        _m_bIsOnline = _online;
        return true;
    }

    public bool setUserState(EWCGUserState _state)
    {
        if (_m_eState == _state)
        {
            return false;
        }
        _m_eState = _state;
        return true;
    }
    
    public string getStateMsg()
    {
        string _msg = string.Empty;
        if (_m_bIsOnline)
        {
            // An online member shows a text keyed by the state's name, lower-cased, after
            // #*user_state_. Every offline member shares one text, whatever their state.
            _msg = WCGSingleton<WCGTextTranslate>.instance.getLanguage(string.Format("#*user_state_{0}", _m_eState.ToString().ToLower()));
        }
        else
        {
            _msg = WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*user_out_line");
        }
        return _msg;
    }

    #region IComparable implementation
    /// <summary>
    /// Sort order puts online before offline, then higher level first, then higher grade id first.
    /// For example, two online members at levels 10 and 8 compare as -1 from the level-10 side, so
    /// level 10 sorts first. Equal level and grade give 0.
    /// </summary>
    public int CompareTo(WCGGuildMemberInfo other)
    {
        if (isOnline && !other.isOnline)
        {
            return -1;
        }
        else if(!isOnline && other.isOnline)
        {
            return 1;
        }

        if (level != other.level)
        {
            return level < other.level ? 1 : -1;
        }
        if (gradeId == other.gradeId)
        {
            return 0;
        }
        return gradeId < other.gradeId ? 1 : -1;
    }
    #endregion
}

/// <summary>
/// Join applicant that keeps the message's sId and the player level alongside the base player
/// fields.
/// </summary>
public class WCGGuildApplyInfo : WCGPlayerBase
{
    private long _m_lSid;
    private int _m_iPlayerLevel;

    public WCGGuildApplyInfo(Common_GuildApplyInfo _data):
        base(_data.getUid(), _data.getPlayerLevel(),
            _data.getPlayerName(), _data.getPlayerIcon(),
            (int)_data.getGrades(), _data.getStarhoner(), (int)_data.getLegendscore())
    {
        _m_lSid = _data.getSId();
        _m_iPlayerLevel = _data.getPlayerLevel();
    }

    public long sId
    {
        get
        {
            return _m_lSid;
        }
    }

    public int playerLevel
    {
        get
        {
            return _m_iPlayerLevel;
        }
    }

}

public class WCGGuildChatInfo : WCGPlayerBase ,IComparable<WCGGuildChatInfo>
{
    private string _m_sContent;
    private DateTime _m_dtChatTime;
    private EWCGGuildPost _m_eGuildPost;
    private bool _m_bIsSelf;
    private int _m_iOverTime;

    public WCGGuildChatInfo(Common_GuildChatInfo _data):
        base(_data.getUid(), _data.getPlayerLevel(),
            _data.getPlayerName(), _data.getPlayerIcon(),
            (int)_data.getGrades(), _data.getStarhoner(), (int)_data.getLegendscore())
    {
        _m_sContent = _data.getContent();
        _m_dtChatTime = WCGTimeUtil.FromUTC(_data.getChatTime() * 1000L);
        _m_eGuildPost = (EWCGGuildPost)_data.getGuildPost();
        // Whether the sender is the local player is fixed when the object is built.
        _m_bIsSelf = WCGSingleton<WCGPlayerMgr>.instance.isPlayerSelf(_m_lUid);
        // Seconds since the message was sent, measured at build time: server time in milliseconds
        // divided by 1000, minus the chat time in seconds. For example, 1,000,050,000 ms and a
        // chat time of 1,000,000 give 50. The value does not advance afterwards.
        _m_iOverTime = (int)(WCGFpsAndPingMgr.instance.serverTimeTag/1000) - _data.getChatTime();   
    }

    public string chatContent
    {
        get
        {
            return _m_sContent;
        }
    }

    public DateTime chatTime
    {
        get
        {
            return _m_dtChatTime;
        }
    }

    public EWCGGuildPost guildPost
    {
        get
        {
            return _m_eGuildPost;
        }
    }

    public bool isSelf
    {
        get
        {
            return _m_bIsSelf;
        }
    }

    public int overTime
    {
        get
        {
            return _m_iOverTime;
        }
    }

    #region IComparable implementation
    /// <summary>
    /// Ascending by chat time, so earlier messages sort first.
    /// </summary>
    public int CompareTo(WCGGuildChatInfo other)
    {
        return chatTime.CompareTo(other.chatTime);
    }
    #endregion

}

/// <summary>
/// One donor's running total of cards given to a single request. The count is writable so
/// onAddNewDonateLog can add to it.
/// </summary>
public class WCGGuildReqDonateCountInfo
{
    private long _m_lDonateUId;
    private int _m_iDonateCount;

    public WCGGuildReqDonateCountInfo(Common_GuildReqDonateCountInfo _data)
    {
        _m_lDonateUId = _data.getDonateUid();
        _m_iDonateCount = _data.getDonateCount();
    }

    public WCGGuildReqDonateCountInfo(long _uId, int _count)
    {
        _m_lDonateUId = _uId;
        _m_iDonateCount = _count;
    }


    public long donateUId
    {
        get
        {
            return _m_lDonateUId;
        }
    }

    public int count
    {
        get
        {
            return _m_iDonateCount;
        }
        set
        {
            _m_iDonateCount = value;
        }
    }
}

/// <summary>
/// A member's card-donation request: the requested card, how many are wanted and given, who gave
/// how many, and whether the local player can donate to it.
/// </summary>
public class WCGGuildDonateReqInfo
{
    private long _m_lReqId;
    private int _m_iReqDonateMax;
    private WCGGuildMemberInfo _m_gmiReqPlayer;
    private long _m_lReqCardId;
    private int _m_icount;
    private DateTime _m_dtReqTime;
    private int _m_iOverTime;
    private bool _m_bIsPlayerSelf;
    /// <summary>
    /// Per-donor tallies, rebuilt from the message on each refresh and extended by new donation
    /// logs.
    /// </summary>
    private List<WCGGuildReqDonateCountInfo> reqDonateCountInfoList;

    private EWCGGuildDonateReqState _m_eState;
    /// <summary>
    /// Quality row for the requested card's quality. It supplies the donate-point cost and the
    /// tutorial condition checked in _getState.
    /// </summary>
    private WCGActorQualityRefObj _m_aqrQualityRef;

    public WCGGuildDonateReqInfo(Common_GuildReqDonateInfo _data)
    {
        refreshReqInfo(_data);
    }

    public long reqId
    {
        get
        {
            return _m_lReqId;
        }
    }

    public int donateMax
    {
        get
        {
            return _m_iReqDonateMax;
        }
    }

    public WCGGuildMemberInfo reqPlayer
    {
        get
        {
            return _m_gmiReqPlayer;
        }
    }

    public long reqCardId
    {
        get
        {
            return _m_lReqCardId;
        }
    }

    public int count
    {
        get
        {
            return _m_icount;
        }
        set
        {
            _m_icount = value;
        }
    }

    public DateTime reqTime
    {
        get
        {
            return _m_dtReqTime;
        }
    }

    public bool isPlayerSelf
    {
        get
        {
            return _m_bIsPlayerSelf;
        }
    }

    public float donateProgress
    {
        get
        {
            // Fraction of the request filled, so 3 of 10 gives 0.3. Because this is float
            // division, a max of 0 yields Infinity or NaN rather than an exception.
            return (float)_m_icount / (float)_m_iReqDonateMax;
        }
    }

    public bool isReachDonateMax
    {
        get
        {
            return _m_icount >= _m_iReqDonateMax;
        }
    }

    public int overTime
    {
        get
        {
            return _m_iOverTime;
        }
    }

    public EWCGGuildDonateReqState state
    {
        get
        {
            return _m_eState;
        }
    }

    /// <summary>
    /// Replaces every field from the message and rebuilds the donor list. State is computed last
    /// because _getState reads the requester, card id, quality ref and tally list set above it.
    /// </summary>
    public void refreshReqInfo(Common_GuildReqDonateInfo _data)
    {
        _m_lReqId = _data.getId();
        _m_iReqDonateMax = _data.getReqDonateCountLimit();
        _m_gmiReqPlayer = new WCGGuildMemberInfo(_data.getReqGuildMemberInfo());
        _m_lReqCardId = _data.getCardId();
        _m_icount = _data.getDonateCount();
        _m_dtReqTime = WCGTimeUtil.FromUTC(_data.getReqTimeTag() * 1000L);
        // Seconds elapsed since the request, computed the same way as for chat lines and fixed at
        // this refresh.
        _m_iOverTime = (int)(WCGFpsAndPingMgr.instance.serverTimeTag/1000) - _data.getReqTimeTag();   

        reqDonateCountInfoList = new List<WCGGuildReqDonateCountInfo>();
        for (int _i = 0; _i < _data.getGuildReqDonateCountInfoList().Count; ++_i)
        {
            reqDonateCountInfoList.Add(new WCGGuildReqDonateCountInfo(_data.getGuildReqDonateCountInfoList()[_i]));
        }

        _m_bIsPlayerSelf = WCGSingleton<WCGPlayerMgr>.instance.isPlayerSelf(_m_gmiReqPlayer.uId);

        WCGActorRefObj cardRef = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(_m_lReqCardId);
        // When the card has no actor row, the quality ref is not reassigned. It stays null on
        // first build or keeps its earlier value on a later refresh, and _getState reports
        // NOT_ENOUGH_CARD while it is null.
        if (cardRef != null)
        {
            _m_aqrQualityRef = WCGSingleton<WCGRefCoreMgr>.instance.actorQualityMap.getRef((int)cardRef.quality);
        }
        _m_eState = _getState();
    }

    /// <summary>
    /// Adds one donation to the donor's tally, creating the tally on a first donation, and to the
    /// request total. For example, a donor at 2 giving 1 goes to 3, and a total of 5 goes to 6.
    /// State is then recomputed, since the local player's own tally may have reached its cap.
    /// </summary>
    public void onAddNewDonateLog(Common_GuildDonateInfo _donateLog)
    {
        WCGGuildReqDonateCountInfo _info = getReqDonateCountInfo(_donateLog.getGuildMemberInfo().getUid());

        if (_info == null)
        {
            _info = new WCGGuildReqDonateCountInfo(_donateLog.getGuildMemberInfo().getUid(), _donateLog.getDonateCount());
            reqDonateCountInfoList.Add(_info);
        }
        else
        {
            _info.count = _info.count + _donateLog.getDonateCount();
        }

        _m_icount = _m_icount + _donateLog.getDonateCount();
        _m_eState = _getState();
    }


    /// <summary>
    /// Lets callers re-check after outside changes such as the player's cards, currency or level,
    /// which _getState reads but nothing here watches.
    /// </summary>
    public void refreshDonateReqState()
    {
        _m_eState = _getState();
    }

    /// <summary>
    /// Checks in order and returns the first failing reason: own request, missing card or ref data
    /// or no copies, too few donate points for the card's quality, the player's own tally at the
    /// per-quality cap, and then the tutorial condition. It returns CAN_DONATE only when every
    /// check passes.
    /// </summary>
    private EWCGGuildDonateReqState _getState()
    {

        if (WCGSingleton<WCGPlayerMgr>.instance.isPlayerSelf(_m_gmiReqPlayer.uId))
        {
            return EWCGGuildDonateReqState.NONE;
        }

        WCGCardInfo cardInfo = WCGSingleton<WCGCardInfoMgr>.instance.getCardInfo(_m_lReqCardId);
        if (cardInfo == null
                   || cardInfo.actorRef == null
                   || _m_aqrQualityRef == null)
        {
            return EWCGGuildDonateReqState.NOT_ENOUGH_CARD;
        }
        if (cardInfo.chipNum < 1)
        {
            return EWCGGuildDonateReqState.NOT_ENOUGH_CARD;
        }


        if (WCGSingleton<WCGPlayerResourceMgr>.instance.getValue(EWCGCurrency.GUILD_DONATE_POINT) < _m_aqrQualityRef.quality_donate_point)
        {
            return EWCGGuildDonateReqState.NOT_ENOUGH_DONATE_POINT;
        }

        // The cap comes from the player's level row for the card's quality. With no level row it
        // stays 0, so a player with any tally record is blocked, while one with no record yet
        // passes this check.
        int _donateMax = 0;
        WCGExplevelRefObj levelRef = WCGSingleton<WCGRefCoreMgr>.instance.expLevelMap.getRef(WCGSingleton<WCGPlayerMgr>.instance.playerInfo[EWCGPlayerParam.LEVEL]);
        if (levelRef != null)
        {
            _donateMax = levelRef.getQualiyDonateNum(cardInfo.actorRef.quality);
        }
        WCGGuildReqDonateCountInfo _countInfo = getReqDonateCountInfo(WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID);
        if (_countInfo != null && _countInfo.count >= _donateMax)
        {
            return EWCGGuildDonateReqState.NOT_ENOUGH_QUALITY_COUNT;
        }

        if (!WCGSingleton<WCGTutorialConditionDeal>.instance.IsEnable(_m_aqrQualityRef.guild_donate_condition))
        {
            return EWCGGuildDonateReqState.NOT_ENOUGH_MIN_LEVEL;
        }


        return EWCGGuildDonateReqState.CAN_DONATE;
    }

    /// <summary>
    /// Maps each blocking state to false and, when _popLog is set, shows the matching tip text.
    /// CAN_DONATE and any state not listed return true.
    /// </summary>
    public bool isPlayerCanDonate(bool _popLog = false)
    {
        if (_m_eState == EWCGGuildDonateReqState.NONE)
        {
            if (_popLog)
            {
                WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*guild_donate_invalid_card"));
            }
            return false;
        }
        else if (_m_eState == EWCGGuildDonateReqState.NOT_ENOUGH_DONATE_POINT)
        {
            if (_popLog)
            {
                WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*guild_donate_not_enough_point"));
            }
            return false;
        }
        else if (_m_eState == EWCGGuildDonateReqState.NOT_ENOUGH_CARD)
        {
            if (_popLog)
            {
                WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*guild_donate_not_enough_card"));
            }
            return false;
        }
        else if (_m_eState == EWCGGuildDonateReqState.NOT_ENOUGH_QUALITY_COUNT)
        {
            if (_popLog)
            {
                WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*guild_donate_not_enough_quality_count"));
            }
            return false;
        }
        else if (_m_eState == EWCGGuildDonateReqState.NOT_ENOUGH_MIN_LEVEL)
        {
            if (_popLog)
            {
                WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*guild_donate_not_enough_min_level"));
            }
            return false;
        }

        return true;
    }



    /// <summary>
    /// Linear scan that skips null entries and returns the first tally for the uid, or null if that
    /// player has not donated.
    /// </summary>
    public WCGGuildReqDonateCountInfo getReqDonateCountInfo(long _playerUId)
    {
        WCGGuildReqDonateCountInfo _countInfo = null;
        for (int _i = 0; _i < reqDonateCountInfoList.Count; ++_i)
        {
            _countInfo = reqDonateCountInfoList[_i];
            if (_countInfo == null)
            {
                continue;
            }
            if (_countInfo.donateUId == _playerUId)
            {
                return _countInfo;
            }
        }
        return null;
    }

    public override string ToString()
    {
        string _logStr = string.Format("reqId: {0}, count: {1}, state: {2}", _m_lReqId, _m_icount, _m_eState);
        return _logStr;
    }
}

/// <summary>
/// One donation record: who gave which card to which request, how many, and when.
/// </summary>
public class WCGGuildDonateLog
{
    private long _m_lReqId;
    private string _m_sDonateName;
    private WCGGuildMemberInfo _m_gmiDonatePlayer;
    private long _m_lReqCardId;
    private int _m_icount;
    private DateTime _m_dtTimeTag;
    private int _m_iTimeTag;
    private bool _m_bIsPlayerSelf;

    public WCGGuildDonateLog(Common_GuildDonateInfo _data)
    {
        refreshDonateLog(_data);
    }

    public long reqId
    {
        get
        {
            return _m_lReqId;
        }
    }

    public WCGGuildMemberInfo player
    {
        get
        {
            return _m_gmiDonatePlayer;
        }
    }

    public long cardId
    {
        get
        {
            return _m_lReqCardId;
        }
    }

    public int count
    {
        get
        {
            return _m_icount;
        }
        set
        {
            _m_icount = value;
        }
    }

    public DateTime time
    {
        get
        {
            return _m_dtTimeTag;
        }
    }

    public int timeTag
    {
        get
        {
            return _m_iTimeTag;
        }
    }

    public bool isPlayerSelf
    {
        get
        {
            return _m_bIsPlayerSelf;
        }
    }

    public string donateName
    {
        get
        {
            return _m_sDonateName;
        }
    }

    public long donateUID
    {
        get
        {
            return _m_gmiDonatePlayer.uId;
        }
    }

    public void refreshDonateLog(Common_GuildDonateInfo _data)
    {
        _m_lReqId = _data.getReqId();
        _m_gmiDonatePlayer = new WCGGuildMemberInfo(_data.getGuildMemberInfo());
        // The donor's name is copied from the member info at refresh time.
        _m_sDonateName = _m_gmiDonatePlayer.name;
        _m_lReqCardId = _data.getCardId();
        _m_icount = _data.getDonateCount();
        // Raw seconds are kept alongside the converted time.
        _m_iTimeTag = _data.getTimeTag();
        _m_dtTimeTag = WCGTimeUtil.FromUTC(_data.getTimeTag() * 1000L);
        _m_bIsPlayerSelf = WCGSingleton<WCGPlayerMgr>.instance.isPlayerSelf(_m_gmiDonatePlayer.uId);
    }
}
