/*
 * Builds player-scoped request messages: battle records and their details, player and season info,
 * renaming, GM commands, icon changes, account binding, voice settings, gift codes and stat lists.
 * Every method allocates a new message, fills it from its arguments and returns it. Nothing is
 * cached or shared, and call order doesn't matter. Several methods set no fields at all.
 */
using UnityEngine;
using Common;

public static class WCGGSWriter_003_PlayerOp
{
    public static OBLANOR.p003_NormalOp.OBLANOR_003_001_ReqNormalBattleRecords make_001_ReqNormalBattleRecords()
    {
        OBLANOR.p003_NormalOp.OBLANOR_003_001_ReqNormalBattleRecords _req = new OBLANOR.p003_NormalOp.OBLANOR_003_001_ReqNormalBattleRecords();

        return _req;
    }

    /// <summary>
    /// The record id selects which normal-battle record's detail is requested.
    /// </summary>
    public static OBLANOR.p003_NormalOp.OBLANOR_003_002_ReqNormalBattleRecordDetail make_002_ReqNormalBattleRecordDetail(long _recordId)
    {
        OBLANOR.p003_NormalOp.OBLANOR_003_002_ReqNormalBattleRecordDetail _req = new OBLANOR.p003_NormalOp.OBLANOR_003_002_ReqNormalBattleRecordDetail();

        _req.setRecordId(_recordId);

        return _req;
    }


    public static OBLANOR.p003_NormalOp.OBLANOR_003_003_ReqPlayerInfo make_003_ReqPlayerInfo()
    {
        OBLANOR.p003_NormalOp.OBLANOR_003_003_ReqPlayerInfo _req = new OBLANOR.p003_NormalOp.OBLANOR_003_003_ReqPlayerInfo();

        return _req;
    }

    /// <summary>
    /// The name is passed as given; nothing here trims or checks it, so an empty or null string
    /// goes straight into the message.
    /// </summary>
    public static OBLANOR.p003_NormalOp.OBLANOR_003_004_ReqRename make_004_ReqRename(string _newName)
    {
        OBLANOR.p003_NormalOp.OBLANOR_003_004_ReqRename _req = new OBLANOR.p003_NormalOp.OBLANOR_003_004_ReqRename();

        _req.setNewName(_newName);

        return _req;
    }

    /// <summary>
    /// The command text is copied verbatim, with no parsing or checking.
    /// </summary>
    public static OBLANOR.p003_NormalOp.OBLANOR_003_005_ReqGmCommand make_005_ReqGmCommand(string _commond)
    {
        OBLANOR.p003_NormalOp.OBLANOR_003_005_ReqGmCommand _ret = new OBLANOR.p003_NormalOp.OBLANOR_003_005_ReqGmCommand();

        _ret.setCommand(_commond);

        return _ret;
    }

    public static OBLANOR.p003_NormalOp.OBLANOR_003_006_ReqQueryLineups make_006_ReqQueryLineups()
    {
        OBLANOR.p003_NormalOp.OBLANOR_003_006_ReqQueryLineups _req = new OBLANOR.p003_NormalOp.OBLANOR_003_006_ReqQueryLineups();

        return _req;
    }

    public static OBLANOR.p003_NormalOp.OBLANOR_003_007_ReqSeasonInfo make_007_ReqSeasonInfo()
    {
        OBLANOR.p003_NormalOp.OBLANOR_003_007_ReqSeasonInfo _req = new OBLANOR.p003_NormalOp.OBLANOR_003_007_ReqSeasonInfo();

        return _req;
    }

    /// <summary>
    /// _start and _count pass straight through to start and size; for example, (0, 50) sends start
    /// 0 and size 50. Nothing checks the range, so zero or negative values go through unchanged.
    /// </summary>
    public static OBLANOR.p003_NormalOp.OBLANOR_003_008_ReqSeasonRankList make_008_ReqSeasonRankList(int _start, int _count)
    {
        OBLANOR.p003_NormalOp.OBLANOR_003_008_ReqSeasonRankList _req = new OBLANOR.p003_NormalOp.OBLANOR_003_008_ReqSeasonRankList();

        _req.setStart(_start);
        _req.setSize(_count);

        return _req;
    }



    //fashion view
    public static OBLANOR.p003_NormalOp.OBLANOR_003_010_ReqQueryOwnedIcons make_010_ReqQueryOwnedIcons()
    {
        OBLANOR.p003_NormalOp.OBLANOR_003_010_ReqQueryOwnedIcons _req = new OBLANOR.p003_NormalOp.OBLANOR_003_010_ReqQueryOwnedIcons();

        return _req;
    }

    /// <summary>
    /// The icon id is sent as is; the icons a player owns come from make_010.
    /// </summary>
    public static OBLANOR.p003_NormalOp.OBLANOR_003_011_ReqChangeIcon make_011_ReqChangeIcon(long _newIcon)
    {
        OBLANOR.p003_NormalOp.OBLANOR_003_011_ReqChangeIcon _req = new OBLANOR.p003_NormalOp.OBLANOR_003_011_ReqChangeIcon();

        _req.setNewIcon(_newIcon);

        return _req;
    }

    //account view
    public static OBLANOR.p003_NormalOp.OBLANOR_003_012_ReqQueryPlayerParams make_012_ReqQueryPlayerParams()
    {
        OBLANOR.p003_NormalOp.OBLANOR_003_012_ReqQueryPlayerParams _req = new OBLANOR.p003_NormalOp.OBLANOR_003_012_ReqQueryPlayerParams();

        return _req;
    }


    /// <summary>
    /// The string is stored as the email address without any format check.
    /// </summary>
    public static OBLANOR.p003_NormalOp.OBLANOR_003_014_ReqBindingMail make_014_ReqBindingMail(string _str)
    {
        OBLANOR.p003_NormalOp.OBLANOR_003_014_ReqBindingMail _req = new OBLANOR.p003_NormalOp.OBLANOR_003_014_ReqBindingMail();

        _req.setEmailaddr(_str);

        return _req;
    }

    public static OBLANOR.p003_NormalOp.OBLANOR_003_015_ReqQueryBindingInfo make_015_ReqQueryBindingInfo()
    {
        OBLANOR.p003_NormalOp.OBLANOR_003_015_ReqQueryBindingInfo _req = new OBLANOR.p003_NormalOp.OBLANOR_003_015_ReqQueryBindingInfo();

        return _req;
    }

    /// <summary>
    /// All three ints are copied unchanged: record type, requested page and page size.
    /// </summary>
    public static OBLANOR.p003_NormalOp.OBLANOR_003_016_ReqEliteBattleRecords make_016_ReqEliteBattleRecords(int _type, int _reqPage, int _pageSize)
    {
        OBLANOR.p003_NormalOp.OBLANOR_003_016_ReqEliteBattleRecords _req = new OBLANOR.p003_NormalOp.OBLANOR_003_016_ReqEliteBattleRecords();

        _req.setType(_type);
        _req.setReqPage(_reqPage);
        _req.setPageSize(_pageSize);

        return _req;
    }

    /// <summary>
    /// This asks for an elite-battle detail by record id, separate from the normal-battle detail
    /// built by make_002.
    /// </summary>
    public static OBLANOR.p003_NormalOp.OBLANOR_003_017_ReqEliteBattleRecordDetail make_017_ReqEliteBattleRecordDetail(long _recordID)
    {
        OBLANOR.p003_NormalOp.OBLANOR_003_017_ReqEliteBattleRecordDetail _req = new OBLANOR.p003_NormalOp.OBLANOR_003_017_ReqEliteBattleRecordDetail();

        _req.setRecordId(_recordID);

        return _req;
    }

    /// <summary>
    /// The settings travel as a nested Common_VoiceSetting built fresh on each call, so the request
    /// always carries both the microphone and the speaker state, even when only one of them
    /// changed.
    /// </summary>
    public static OBLANOR.p003_NormalOp.OBLANOR_003_019_ReqSetVoiceSetting make_019_ReqSetVoiceSetting(bool _isMicroOn, bool _isSpeakerOn)
    {
        OBLANOR.p003_NormalOp.OBLANOR_003_019_ReqSetVoiceSetting _res = new OBLANOR.p003_NormalOp.OBLANOR_003_019_ReqSetVoiceSetting();
        Common.Common_VoiceSetting _setting = new Common.Common_VoiceSetting();
        _setting.setIsMicroOn(_isMicroOn);
        _setting.setIsSpeakerOn(_isSpeakerOn);
        _res.setVoiceSetting(_setting);
        return _res;
    }

    /// <summary>
    /// A bare request with no fields.
    /// </summary>
    public static OBLANOR.p003_NormalOp.OBLANOR_003_021_ReqQueryConfirmType make_021_ReqQueryConfirmType()
    {
        return new OBLANOR.p003_NormalOp.OBLANOR_003_021_ReqQueryConfirmType();
    }

    /// <summary>
    /// The callers set the gift code on the returned message.
    /// </summary>
    public static OBLANOR.p003_NormalOp.OBLANOR_003_022_ReqGetGiftByCode make_022_ReqGetGiftByCode()
    {
        return new OBLANOR.p003_NormalOp.OBLANOR_003_022_ReqGetGiftByCode();
    }

    /// <summary>
    /// Both of these return empty messages; unlike make_008, make_028 takes no start or size.
    /// </summary>
    public static OBLANOR.p003_NormalOp.OBLANOR_003_027_ReqBattleStatList make_027_ReqBattleStatList()
    {
        return new OBLANOR.p003_NormalOp.OBLANOR_003_027_ReqBattleStatList();
    }

    public static OBLANOR.p003_NormalOp.OBLANOR_003_028_ReqSeasonRankList make_028_ReqSeasonRankList()
    {
        return new OBLANOR.p003_NormalOp.OBLANOR_003_028_ReqSeasonRankList();
    }
}
