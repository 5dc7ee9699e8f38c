/*
 * Keeps season state built from server replies: the season id, the last fetched rank list and the
 * 2v2 open state. The req methods send requests, and the on and ret methods store each reply and
 * broadcast it through WinMsg. Settlement takes two steps: the balance notice saves the player's
 * result and requests the reward, and the reward reply opens the settlement screen with that saved
 * result. WCGRankInfo holds one rank entry together with its rank config.
 */
using System.Collections.Generic;
using UnityEngine;

public class WCGSeasonMgr : WCGSingleton<WCGSeasonMgr>
{
    int _m_iSeasonId;
    List<WCGRankInfo> _m_lRankList;
    /// <summary>
    /// The open flag and countdown are set only by ret2V2OpenState.
    /// </summary>
    bool _m_bIsOpen2V2;
    long _m_lOpen2V2StateCountdownTime;

    public WCGSeasonMgr()
    {
        _m_lRankList = new List<WCGRankInfo>();
    }

    public List<WCGRankInfo> rankList
    {
        get
        {
            return _m_lRankList;
        }
    }
    public int seasonId
    {
        get
        {
            return _m_iSeasonId;
        }
    }

    public bool isOpen2V2Time
    {
        get
        {
            return _m_bIsOpen2V2;
        }
    }
    public long open2V2StateCountdownTime
    {
        get
        {
            return _m_lOpen2V2StateCountdownTime;
        }
    }

    // The season, rank and grades being settled, kept from the balance notice until its reward
    // arrives.
    int _m_iBalanceSeasonId;
    int _m_iBalanceRanking;
    long _m_lBalanceGrades;

    /// <summary>
    /// The last season was settled: the player's season, rank and grades are kept before the new
    /// season resets them, and the settlement reward is picked up.
    /// </summary>
    public void onUpdateSeasonBalance(ZALSALIO.p003_NormalOp.ZALSALIO_003_057_OnUpdateSeasonBalance _msg)
    {
        WCGPlayerInfo player = WCGSingleton<WCGPlayerMgr>.instance.playerInfo;
        // The season and grades are read from the player before any reset, and the season is
        // narrowed to int.
        _m_iBalanceSeasonId = (int)player[EWCGPlayerParam.SEASON];
        _m_lBalanceGrades = player[EWCGPlayerParam.GRADES];
        // The rank is found only if the last fetched rank list contains the player; otherwise it
        // is recorded as 0.
        WCGRankInfo selfRank = _m_lRankList.Find(delegate(WCGRankInfo _r) { return _r != null && _r.UID == player.UID; });
        _m_iBalanceRanking = selfRank == null ? 0 : selfRank.Rank;

        WCGGSClientListener.instance.sendMesByLog(new OBLANOR.p003_NormalOp.OBLANOR_003_009_ReqPickUpSeasonBalanceReward());
    }

    /// <summary>
    /// The settlement reward arrived: the settlement screen shows it with the kept season result.
    /// </summary>
    public void onRetPickUpSeasonSettlementReward(ZALSALIO.p003_NormalOp.ZALSALIO_003_009_RetPickUpSeasonBalanceReward _msg)
    {
        // A non-zero error code logs and opens no settlement screen.
        if (_msg.getErrCode() != 0)
        {
            Debug.LogError("season settlement reward error: " + _msg.getErrCode());
            return;
        }
        WCGGGUIAddSceneQualifyingSeasonSettlement.instance.EnterSeasonSettlement(
            new WCGSeasonResult(_m_iBalanceSeasonId, _m_iBalanceRanking, _m_lBalanceGrades, _msg));
    }

    public void onGetSeasionInfo(ZALSALIO.p003_NormalOp.ZALSALIO_003_007_RetSeasonInfo _data)
    {
        _m_iSeasonId = _data.getSeasonId();
        // Listeners get the season id and the remaining seconds as the message arguments.
        WinMsg.SendMsg(WinMsgType.ON_GET_SEASON_INFO, _data.getSeasonId(), _data.getRemainSec());
    }
    public void onGetSeasonRankList(ZALSALIO.p003_NormalOp.ZALSALIO_003_008_RetSeasonRankList _data)
    {
        // The list is replaced entirely, and each entry is wrapped in a WCGRankInfo.
        _m_lRankList.Clear();
        for (int i = 0; i < _data.getRankList().Count; i++)
        {
            _m_lRankList.Add(new WCGRankInfo(_data.getRankList()[i]));
        }
        WinMsg.SendMsg(WinMsgType.ON_GET_SEASON_RANKING, _m_lRankList);
    }


    public void reqSeasonInfo()
    {
        WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_003_PlayerOp.make_007_ReqSeasonInfo());
    }
    public void reqSeasonRankList(int _start, int _rankingCount)
    {
        // The start index and entry count pick the page of the ranking to fetch, and that page
        // replaces the list on reply.
        WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_003_PlayerOp.make_008_ReqSeasonRankList(_start, _rankingCount));
    }

    public void req2V2OpenState()
    {
        WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_001_BasicOp.macke_011_Req2v2OpenState());
    }
    public void ret2V2OpenState(bool _isOpen, int _countdownTime)
    {
        _m_bIsOpen2V2 = _isOpen;
        // The countdown is stored as an end time on the realtimeSinceStartup clock in whole
        // seconds, so a countdown of 120 received at 35.7 seconds stores 155; the time left is
        // this value minus the current realtimeSinceStartup.
        _m_lOpen2V2StateCountdownTime = _countdownTime+ (long)Time.realtimeSinceStartup;
    }
}

/// <summary>
/// A read-only copy of one server rank entry.
/// </summary>
public class WCGRankInfo
{
    long uid;
    int rank;
    string playername;
    long headIcon;
    int serverId;
    long grades;
    long starNum;
    long legendscore;

    WCGRankingRefObj rankRef;

    public WCGRankInfo(Common.ZALSALIO_RankInfo _data)
    {
        uid = _data.getUid();
        rank = _data.getRank();
        playername = _data.getPlayername();
        headIcon = _data.getIcon();
        serverId = _data.getServerId();
        grades = _data.getGrades();
        // The star count is taken from getStarhoner.
        starNum = _data.getStarhoner();
        legendscore = _data.getLegendscore();
        // The rank config is looked up once, from this entry's rank, when the entry is built.
        rankRef = WCGSingleton<WCGRefCoreMgr>.instance.getRankRefByRank(rank);
    }

    public long UID
    {
        get
        {
            return uid;
        }
    }
    public int Rank
    {
        get
        {
            return rank;
        }

    }
    public string PlayerName
    {
        get
        {
            return playername;
        }
    }
    public long Icon
    {
        get
        {
            return headIcon;
        }
    }
    public int ServerId
    {
        get
        {
            return serverId;
        }
    }
    public long Grades
    {
        get
        {
            return grades;
        }
    }
    public long Stars
    {
        get
        {
            return starNum;
        }
    }
    public long Legendscore
    {
        get
        {
            return legendscore;
        }
    }
    public WCGRankingRefObj dataRef
    {
        get
        {
            return rankRef;
        }
    }

    public override string ToString()
    {
        return string.Format("uid: {0}, rank: {1}, name: {2}, icon: {3}, serverId: {4}, grades: {5}, star: {6},  legondScore:  {7}",
            uid, rank, playername, headIcon, serverId, grades, starNum, legendscore);
    }
}
