/*
 * Static builders for guild request messages in OBLANOR.p014_GuildOp, one method per message type,
 * with the number in each method name matching the number in the type name. Each builder creates a
 * fresh message, copies its arguments unchanged into the matching setters and returns it. No
 * checking, lookup or sending happens here, so range and validity rules for ids, names and texts
 * must be enforced by callers or by the receiver. Builders with no parameters return a message
 * that carries no fields.
 */
using UnityEngine;
public static class WCGGSWriter_014_GuildOp
{
    public static OBLANOR.p014_GuildOp.OBLANOR_014_001_ReqPlayerGuildInfo make_001_ReqPlayerGuildInfo()
    {
        OBLANOR.p014_GuildOp.OBLANOR_014_001_ReqPlayerGuildInfo _msg = new OBLANOR.p014_GuildOp.OBLANOR_014_001_ReqPlayerGuildInfo();
        return _msg;
    }
    
    /// <summary>
    /// Takes no filter; text-based lookup goes through make_007_ReqSearchGuild instead.
    /// </summary>
    public static OBLANOR.p014_GuildOp.OBLANOR_014_002_ReqQueryGuildList make_002_ReqQueryGuildList()
    {
        OBLANOR.p014_GuildOp.OBLANOR_014_002_ReqQueryGuildList _msg = new OBLANOR.p014_GuildOp.OBLANOR_014_002_ReqQueryGuildList();
        return _msg;
    }
    
    /// <summary>
    /// Builds an empty request; unlike 004 and 005, it names no guild id.
    /// </summary>
    public static OBLANOR.p014_GuildOp.OBLANOR_014_003_ReqRequestJoinGuildList make_003_ReqRequestJoinGuildList()
    {
        OBLANOR.p014_GuildOp.OBLANOR_014_003_ReqRequestJoinGuildList _msg = new OBLANOR.p014_GuildOp.OBLANOR_014_003_ReqRequestJoinGuildList();
        return _msg;
    }
    
    /// <summary>
    /// The guild id is passed through unchecked, so a zero or unknown id reaches the message as
    /// given.
    /// </summary>
    public static OBLANOR.p014_GuildOp.OBLANOR_014_004_ReqJoinGuild make_004_ReqJoinGuild(long _guildId)
    {
        OBLANOR.p014_GuildOp.OBLANOR_014_004_ReqJoinGuild _msg = new OBLANOR.p014_GuildOp.OBLANOR_014_004_ReqJoinGuild();
        _msg.setGuildId(_guildId);
        return _msg;
    }
    
    /// <summary>
    /// Has the same guild-id shape as 004, so a join and its cancellation name the guild in the
    /// same way.
    /// </summary>
    public static OBLANOR.p014_GuildOp.OBLANOR_014_005_ReqCancelJoinGuild make_005_ReqCancelJoinGuild(long _guildId)
    {
        OBLANOR.p014_GuildOp.OBLANOR_014_005_ReqCancelJoinGuild _msg = new OBLANOR.p014_GuildOp.OBLANOR_014_005_ReqCancelJoinGuild();
        _msg.setGuildId(_guildId);
        return _msg;
    }
    
    /// <summary>
    /// The whole guild description arrives as one Common.OBLANOR_GuildBaseInfo built by the caller;
    /// a null argument is handed to the setter unchanged.
    /// </summary>
    public static OBLANOR.p014_GuildOp.OBLANOR_014_006_ReqCreateGuild make_006_ReqCreateGuild(Common.OBLANOR_GuildBaseInfo _guildBase)
    {
        OBLANOR.p014_GuildOp.OBLANOR_014_006_ReqCreateGuild _msg = new OBLANOR.p014_GuildOp.OBLANOR_014_006_ReqCreateGuild();
        _msg.setGuildBaseInfo(_guildBase);
        return _msg;
    }
    
    /// <summary>
    /// The search text goes in as given, with no trimming or length check here.
    /// </summary>
    public static OBLANOR.p014_GuildOp.OBLANOR_014_007_ReqSearchGuild make_007_ReqSearchGuild(string _searchTxt)
    {
        OBLANOR.p014_GuildOp.OBLANOR_014_007_ReqSearchGuild _msg = new OBLANOR.p014_GuildOp.OBLANOR_014_007_ReqSearchGuild();
        _msg.setSearchTxt(_searchTxt);
        return _msg;
    }
    
    public static OBLANOR.p014_GuildOp.OBLANOR_014_008_ReqGuildMemberList make_008_ReqGuildMemberList()
    {
        OBLANOR.p014_GuildOp.OBLANOR_014_008_ReqGuildMemberList _msg = new OBLANOR.p014_GuildOp.OBLANOR_014_008_ReqGuildMemberList();
        return _msg;
    }
    
    /// <summary>
    /// Only the target member's id is set, through setToUid.
    /// </summary>
    public static OBLANOR.p014_GuildOp.OBLANOR_014_009_ReqTransferGuildMaster make_009_ReqTransferGuildMaster(long _toUId)
    {
        OBLANOR.p014_GuildOp.OBLANOR_014_009_ReqTransferGuildMaster _msg = new OBLANOR.p014_GuildOp.OBLANOR_014_009_ReqTransferGuildMaster();
        _msg.setToUid(_toUId);
        return _msg;
    }
    
    public static OBLANOR.p014_GuildOp.OBLANOR_014_010_ReqLeaveGuild make_010_ReqLeaveGuild()
    {
        OBLANOR.p014_GuildOp.OBLANOR_014_010_ReqLeaveGuild _msg = new OBLANOR.p014_GuildOp.OBLANOR_014_010_ReqLeaveGuild();
        return _msg;
    }
    
    /// <summary>
    /// Only the member id is set on the message.
    /// </summary>
    public static OBLANOR.p014_GuildOp.OBLANOR_014_011_ReqKickOutMember make_011_ReqKickOutMember(long _uId)
    {
        OBLANOR.p014_GuildOp.OBLANOR_014_011_ReqKickOutMember _msg = new OBLANOR.p014_GuildOp.OBLANOR_014_011_ReqKickOutMember();
        _msg.setUid(_uId);
        return _msg;
    }
    
    /// <summary>
    /// The post enum is cast to its underlying int, so the value sent follows EWCGGuildPost's
    /// numbering; renumbering that enum changes what the receiver gets.
    /// </summary>
    public static OBLANOR.p014_GuildOp.OBLANOR_014_012_ReqChangeMemberPost make_012_ReqChangeMemberPost(long _uId, EWCGGuildPost _guildPost)
    {
        OBLANOR.p014_GuildOp.OBLANOR_014_012_ReqChangeMemberPost _msg = new OBLANOR.p014_GuildOp.OBLANOR_014_012_ReqChangeMemberPost();
        _msg.setUid(_uId);
        _msg.setGuildPost((int)_guildPost);
        return _msg;
    }
    
    public static OBLANOR.p014_GuildOp.OBLANOR_014_014_ReqDisbandGuild make_014_ReqDisbandGuild()
    {
        OBLANOR.p014_GuildOp.OBLANOR_014_014_ReqDisbandGuild _msg = new OBLANOR.p014_GuildOp.OBLANOR_014_014_ReqDisbandGuild();
        return _msg;
    }
    
    public static OBLANOR.p014_GuildOp.OBLANOR_014_015_ReqGuildApplyList make_015_ReqGuildApplyList()
    {
        OBLANOR.p014_GuildOp.OBLANOR_014_015_ReqGuildApplyList _msg = new OBLANOR.p014_GuildOp.OBLANOR_014_015_ReqGuildApplyList();
        return _msg;
    }
    
    /// <summary>
    /// _sId is written through setAppSid and paired with the accept flag, so one call accepts or
    /// rejects exactly one application.
    /// </summary>
    public static OBLANOR.p014_GuildOp.OBLANOR_014_016_ReqDealGuildApply make_016_ReqDealGuildApply(long _sId, bool _isAccept)
    {
        OBLANOR.p014_GuildOp.OBLANOR_014_016_ReqDealGuildApply _msg = new OBLANOR.p014_GuildOp.OBLANOR_014_016_ReqDealGuildApply();
        _msg.setAppSid(_sId);
        _msg.setIsAccept(_isAccept);
        return _msg;
    }
    
    public static OBLANOR.p014_GuildOp.OBLANOR_014_017_ReqLoadGuildChatList make_017_ReqLoadGuildChatList()
    {
        OBLANOR.p014_GuildOp.OBLANOR_014_017_ReqLoadGuildChatList _msg = new OBLANOR.p014_GuildOp.OBLANOR_014_017_ReqLoadGuildChatList();
        return _msg;
    }
    
    /// <summary>
    /// The chat text is passed unchanged to setContent.
    /// </summary>
    public static OBLANOR.p014_GuildOp.OBLANOR_014_018_ReqSendGuildChat make_018_ReqSendGuildChat(string _chatContent)
    {
        OBLANOR.p014_GuildOp.OBLANOR_014_018_ReqSendGuildChat _msg = new OBLANOR.p014_GuildOp.OBLANOR_014_018_ReqSendGuildChat();
        _msg.setContent(_chatContent);
        return _msg;
    }
    
    /// <summary>
    /// The new name is passed unchanged to setName; no length or character check is made here.
    /// </summary>
    public static OBLANOR.p014_GuildOp.OBLANOR_014_019_ReqChangeGuildName make_019_ReqChangeGuildName(string _name)
    {
        OBLANOR.p014_GuildOp.OBLANOR_014_019_ReqChangeGuildName _msg = new OBLANOR.p014_GuildOp.OBLANOR_014_019_ReqChangeGuildName();
        _msg.setName(_name);
        return _msg;
    }
    
    /// <summary>
    /// The icon id is a long, written directly with setIcon.
    /// </summary>
    public static OBLANOR.p014_GuildOp.OBLANOR_014_020_ReqChangeGuildIcon make_020_ReqChangeGuildIcon(long _iconId)
    {
        OBLANOR.p014_GuildOp.OBLANOR_014_020_ReqChangeGuildIcon _msg = new OBLANOR.p014_GuildOp.OBLANOR_014_020_ReqChangeGuildIcon();
        _msg.setIcon(_iconId);
        return _msg;
    }
	
    /// <summary>
    /// The parameter is named _iconId, but its value is written with setNational, so it carries the
    /// national value, not an icon.
    /// </summary>
    public static OBLANOR.p014_GuildOp.OBLANOR_014_021_ReqChangeGuildNational make_021_ReqChangeGuildNational(long _iconId)
    {
        OBLANOR.p014_GuildOp.OBLANOR_014_021_ReqChangeGuildNational _msg = new OBLANOR.p014_GuildOp.OBLANOR_014_021_ReqChangeGuildNational();
        _msg.setNational(_iconId);
        return _msg;
    }
	
    /// <summary>
    /// Join grades travel as a long, whereas the join limit in 023 is an int.
    /// </summary>
    public static OBLANOR.p014_GuildOp.OBLANOR_014_022_ReqChangeGuildJoinGrades make_022_ReqChangeGuildJoinGrades(long _joinGrades)
    {
        OBLANOR.p014_GuildOp.OBLANOR_014_022_ReqChangeGuildJoinGrades _msg = new OBLANOR.p014_GuildOp.OBLANOR_014_022_ReqChangeGuildJoinGrades();
        _msg.setJoinGrades(_joinGrades);
        return _msg;
    }
	
    /// <summary>
    /// The int is written with setJoinLimt, spelled as on the message type.
    /// </summary>
    public static OBLANOR.p014_GuildOp.OBLANOR_014_023_ReqChangeGuildJoinLimit make_023_ReqChangeGuildJoinLimit(int _joinLimt)
    {
        OBLANOR.p014_GuildOp.OBLANOR_014_023_ReqChangeGuildJoinLimit _msg = new OBLANOR.p014_GuildOp.OBLANOR_014_023_ReqChangeGuildJoinLimit();
        _msg.setJoinLimt(_joinLimt);
        return _msg;
    }
	
    /// <summary>
    /// The manifesto text goes in unchanged through setManifesto.
    /// </summary>
    public static OBLANOR.p014_GuildOp.OBLANOR_014_024_ReqChangeGuildManifesto make_024_ReqChangeGuildManifesto(string _manifesto)
    {
        OBLANOR.p014_GuildOp.OBLANOR_014_024_ReqChangeGuildManifesto _msg = new OBLANOR.p014_GuildOp.OBLANOR_014_024_ReqChangeGuildManifesto();
        _msg.setManifesto(_manifesto);
        return _msg;
    }
	
    /// <summary>
    /// Every builder from 030 on sets the guild id explicitly, unlike the settings builders 019 to
    /// 024, which set none.
    /// </summary>
    public static OBLANOR.p014_GuildOp.OBLANOR_014_030_ReqGuildDailySign make_030_ReqGuildDailySign(long _guildId)
    {
        OBLANOR.p014_GuildOp.OBLANOR_014_030_ReqGuildDailySign _msg = new OBLANOR.p014_GuildOp.OBLANOR_014_030_ReqGuildDailySign();
        _msg.setGuildId(_guildId);
        return _msg;
    }

    public static OBLANOR.p014_GuildOp.OBLANOR_014_031_ReqGuildReqDonateList make_031_ReqGuildReqDonateList(long _guildId)
    {
        OBLANOR.p014_GuildOp.OBLANOR_014_031_ReqGuildReqDonateList _msg = new OBLANOR.p014_GuildOp.OBLANOR_014_031_ReqGuildReqDonateList();
        _msg.setGuildId(_guildId);
        return _msg;
    }

    public static OBLANOR.p014_GuildOp.OBLANOR_014_032_ReqGuildDonateLogList make_032_ReqGuildDonateLogList(long _guildId)
    {
        OBLANOR.p014_GuildOp.OBLANOR_014_032_ReqGuildDonateLogList _msg = new OBLANOR.p014_GuildOp.OBLANOR_014_032_ReqGuildDonateLogList();
        _msg.setGuildId(_guildId);
        return _msg;
    }

    /// <summary>
    /// Carries two ids: the guild and the card.
    /// </summary>
    public static OBLANOR.p014_GuildOp.OBLANOR_014_033_ReqSendGuildDonate make_033_ReqSendGuildDonate(long _guildId, long _cardId)
    {
        OBLANOR.p014_GuildOp.OBLANOR_014_033_ReqSendGuildDonate _msg = new OBLANOR.p014_GuildOp.OBLANOR_014_033_ReqSendGuildDonate();
        _msg.setGuildId(_guildId);
        _msg.setCardId(_cardId);
        return _msg;
    }

    /// <summary>
    /// Takes three ids (guild, donate request and card), each written through its own setter.
    /// </summary>
    public static OBLANOR.p014_GuildOp.OBLANOR_014_034_ReqDoGuildDonate make_034_ReqDoGuildDonate(long _guildId, long _reqDonateId, long _cardId)
    {
        OBLANOR.p014_GuildOp.OBLANOR_014_034_ReqDoGuildDonate _msg = new OBLANOR.p014_GuildOp.OBLANOR_014_034_ReqDoGuildDonate();
        _msg.setGuildId(_guildId);
        _msg.setReqDonateId(_reqDonateId);
        _msg.setCardId(_cardId);
        return _msg;
    }

    /// <summary>
    /// The time tag is an int, sent alongside the long guild id.
    /// </summary>
    public static OBLANOR.p014_GuildOp.OBLANOR_014_037_ReqRefreshDonateTotalTimeTag make_037_ReqRefreshDonateTotalTimeTag(long _guildId, int _timeTag)
    {
        OBLANOR.p014_GuildOp.OBLANOR_014_037_ReqRefreshDonateTotalTimeTag _msg = new OBLANOR.p014_GuildOp.OBLANOR_014_037_ReqRefreshDonateTotalTimeTag();
        _msg.setGuildId(_guildId);
        _msg.setTimeTag(_timeTag);
        return _msg;
    }
	
}
