/*
 * Keeps one WCGBattleTeamInfo per race and the last-used team. reqQueryLineups sends the lineup
 * query, and onGetRaceTeamList rebuilds the whole cache from a reply, marking the selected race's
 * team as the last team. saveBattleTeam replaces a race's cached team and makes it the last one.
 * getCacheTeam maps a team's ids onto grid item data for display.
 */
using System.Collections.Generic;
using ZALSALIO.p003_NormalOp;
using Common;

public class LANRARIABattleTeamSetting : WCGSingleton<LANRARIABattleTeamSetting>
{
    private WCGBattleTeamInfo _m_btLastTeam;
    //所有种族的队伍
    private List<WCGBattleTeamInfo> _m_lRaceTeamList = new List<WCGBattleTeamInfo>();

    public LANRARIABattleTeamSetting()
    {
        _m_lRaceTeamList = new List<WCGBattleTeamInfo>();
        _m_btLastTeam = null;
    }

    public WCGBattleTeamInfo LastRaceTeam
    {
        get
        {
            return _m_btLastTeam;
        }
    }

    public List<WCGBattleTeamInfo> RaceTeamList
    {
        get
        {
            return _m_lRaceTeamList;
        }
    }

    /// <summary>
    /// Both are cleared before reading, so a reply replaces the cache fully. If no lineup matches
    /// the selected race, LastRaceTeam stays null; if several match, the later one wins.
    /// </summary>
    public void onGetRaceTeamList(ZALSALIO_003_006_RetQueryLineups _msg)
    {
        _m_lRaceTeamList.Clear();
        _m_btLastTeam = null;
        Common_Lineup tTeamInfo = null;
        WCGBattleTeamInfo tBTInfo = null;
        for (int i = 0; i < _msg.getLineups().Count; i++)
        {
            tTeamInfo = _msg.getLineups()[i];
            if (tTeamInfo == null)
            {
                continue;
            }
            tBTInfo = new WCGBattleTeamInfo(tTeamInfo);
            _m_lRaceTeamList.Add(tBTInfo);

            if (tBTInfo.RaceId == _msg.getSelectedRace())
            {
                _m_btLastTeam = tBTInfo;
            }
        }
    }

    /// <summary>
    /// 取得出战队伍信息
    /// </summary>
    /// <param name="_raceId"></param>
    /// <returns></returns>
    public WCGBattleTeamInfo getTeamBattleInfo(long _raceId)
    {
        // Returns the first team with a matching race, or null when none matches.
        if (null != _m_lRaceTeamList)
        {
            WCGBattleTeamInfo tTeamInfo = null;
            for (int i = 0; i < _m_lRaceTeamList.Count; i++)
            {
                tTeamInfo = _m_lRaceTeamList[i];
                if (_raceId == tTeamInfo.RaceId)
                {
                    return tTeamInfo;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// 保存出战队伍
    /// </summary>
    /// <param name="_teamInfo"></param>
    public void saveBattleTeam(WCGBattleTeamInfo _teamInfo)
    {
        if(_teamInfo == null)
        {
            return;
        }

        // Nothing is stored when IsBattleTeamChg returns false.
        if (IsBattleTeamChg(_teamInfo))
        {
            // Removes the race's existing entry before adding, so the list keeps one team per
            // race.
            WCGBattleTeamInfo temptTeam = getTeamBattleInfo(_teamInfo.RaceId);
            if (null != temptTeam)
            {
                //清除原始数据
                _m_lRaceTeamList.Remove(temptTeam);
            }

            _m_lRaceTeamList.Add(_teamInfo);
            _m_btLastTeam = _teamInfo;


            return;
        }
    }

    /// <summary>
    /// 判断是否队伍改变
    /// </summary>
    /// <param name="_newTeam"></param>
    /// <returns></returns>
    public bool IsBattleTeamChg(WCGBattleTeamInfo _newTeam)
    {
        // A null team counts as unchanged. Any cached team for the same race counts as a change,
        // and so does a new race that differs from the last team's race.
        if (_newTeam == null)
        {
            return false;
        }

        if (getTeamBattleInfo(_newTeam.RaceId) != null)
        {
            //存在相同的队伍配置  则属于配置改变
            return true;
        }

        if (_m_btLastTeam != null && _newTeam.RaceId != _m_btLastTeam.RaceId)
        {
            return true;
        }

        //根据引用判断 即改种族相同的配置存在
        return _newTeam != getTeamBattleInfo(_newTeam.RaceId);
    }

    /// <summary>
    /// 取得缓存的队伍
    /// </summary>
    /// <param name="_raceTeamInfo"></param>
    /// <param name="_raceActorList"></param>
    /// <returns></returns>
    public static List<WCGGGUIWndCommonActorGridItemActorInfo> getCacheTeam(WCGBattleTeamInfo _raceTeamInfo, List<WCGGGUIWndCommonActorGridItemActorInfo> _raceActorList)
    {
        // Walks the team ids in getAllActorIds order (armies, then heroes) and adds every non-null
        // item whose actorRef.id matches. The result follows the team's order, drops ids with no
        // item, and repeats an item that appears twice in _raceActorList.
        List<WCGGGUIWndCommonActorGridItemActorInfo> trltList = new List<WCGGGUIWndCommonActorGridItemActorInfo>();

        long tCardId       = 0;
        WCGGGUIWndCommonActorGridItemActorInfo tRaceItemData = null;

        List<long> tActorIdList = _raceTeamInfo.getAllActorIds();
        for (int i = 0; i < tActorIdList.Count; i++)
        {
            tCardId = tActorIdList[i];
            for (int j = 0; j < _raceActorList.Count; j++)
            {
                tRaceItemData = _raceActorList[j];
                if (tRaceItemData == null)
                {
                    continue;
                }
                if (tCardId == tRaceItemData.actorRef.id)
                {
                    trltList.Add(tRaceItemData);
                }
            }
        }
        return trltList;
    }

    public void reqQueryLineups()
    {
        // 请求阵容
        WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_003_PlayerOp.make_006_ReqQueryLineups());
    }
}
