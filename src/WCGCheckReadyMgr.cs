/*
 * Tracks the ready check shown after a match is found. updataPlayerInfo rebuilds the camps from
 * the dungeon's camp definitions and puts each reported player into the camp whose group list
 * holds that player's map group. It then passes the camps and the remaining time to the
 * AllDataUpdata listener. setPlayerReady later marks one player ready by UID, which fires that
 * player's ReadyStateChg callback. The query and confirm methods only send requests, and
 * retQuertSearchState turns a search type into translated text for SearchingTypeChg.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Common;

/// <summary>
/// One camp on the ready screen: its id, the map groups that belong to it and the players placed in
/// it.
/// </summary>
public class WCGMatchSearchCampInfo
{
    private long _m_lCampID;
    private List<WCGMatchSearchPlayerInfo> _m_lMatchSearchPlayerInfoList;
    private bool _m_bIsSelfCamp;
    /// <summary>
    /// The constructor replaces this with the camp definition's own list, so membership follows
    /// that list.
    /// </summary>
    private List<int> groupIDList = new  List<int>() ;

    public WCGMatchSearchCampInfo(WCGCampObj _campInfo)
    {
        if (_campInfo == null)
        {
            // With a null camp the player list stays null, so addPlayer ignores players,
            // PlayerInfoCount is 0 and setPlayerReady returns false.
            return;
        }

        this._m_lCampID = _campInfo.camp_id;
        this.groupIDList = _campInfo.group_list;
        this._m_lMatchSearchPlayerInfoList = new List<WCGMatchSearchPlayerInfo>();
    }

    public long CampID
    {
        get
        {
            return _m_lCampID;
        }
    }

    public bool IsSelfCamp
    {
        get
        {
            return _m_bIsSelfCamp;
        }
    }

    public int PlayerInfoCount
    {
        get
        {
            return _m_lMatchSearchPlayerInfoList == null ? 0 : _m_lMatchSearchPlayerInfoList.Count;
        }
    }

    public WCGMatchSearchPlayerInfo getPlayerInfoWithIndex(int _index)
    {
        if (_m_lMatchSearchPlayerInfoList == null || _index >= _m_lMatchSearchPlayerInfoList.Count || _index < 0)
        {
            return null;
        }

        return _m_lMatchSearchPlayerInfoList[_index];
    }

    public void addPlayer(WCGMatchSearchPlayerInfo _playerInfo)
    {
        if (_m_lMatchSearchPlayerInfoList == null)
        {
            return;
        }

        // The camp is flagged as the player's own when any added player has the logged-in account
        // UID. The flag is never cleared, because each update builds new camp objects.
        if (_playerInfo.PlayerUID == WCGSingleton<WCGAccountMgr>.instance.UID)
        {
            _m_bIsSelfCamp = true;
        }

        _m_lMatchSearchPlayerInfoList.Add(_playerInfo);
    }

    /// <summary>
    /// True when the given map group belongs to this camp; _getRightCamp uses it to place players.
    /// </summary>
    public bool checkIsSelfGroup(int _groupID){
        return groupIDList == null ? false : groupIDList.Contains(_groupID);
    }

    public bool setPlayerReady(long _UID)
    {
        if (_m_lMatchSearchPlayerInfoList == null)
        {
            return false; ;
        }
        WCGMatchSearchPlayerInfo tmpInfo;
        for (int i = 0; i < _m_lMatchSearchPlayerInfoList.Count; i++)
        {
            tmpInfo = _m_lMatchSearchPlayerInfoList[i];
            if (tmpInfo == null)
            {
                continue;
            }
            // Only the first entry with the UID is marked, and true tells the manager to stop
            // searching other camps.
            if (tmpInfo.PlayerUID == _UID)
            {
                tmpInfo.setReady();
                return true;
            }
        }

        return  false;
    }
}

/// <summary>
/// One player in the ready check, built from the server's player entry and the map group assigned
/// to that player's position.
/// </summary>
public class WCGMatchSearchPlayerInfo
{
    private string _m_sPlayerName;
    private bool _m_bIsReady;
    private WCGGTextureIndex _m_tPlayerIcon;
    private long _m_lPlayerUId;
    private int _m_iGroupID;
    private Action<bool> _m_aReadyStateChg;

    public WCGMatchSearchPlayerInfo(ZALSALIO_CheckReadyPlayerInfo _playerInfo,int _groupID)
    {
        if (_playerInfo == null)
        {
            // A null entry leaves every field at its default, so the name is null and the UID is
            // 0.
            return;
        }

        this._m_iGroupID = _groupID;
        this._m_sPlayerName = _playerInfo.getName();
        this._m_bIsReady = _playerInfo.getIsReady();
        this._m_aReadyStateChg = null;
        // The icon id is resolved through the player icon table; an unknown id leaves PlayerIcon
        // unset.
        var tmpPlayerIconInfo = WCGSingleton<WCGRefCoreMgr>.instance.playerIconMap.getRef(_playerInfo.getIcon());

        if (tmpPlayerIconInfo != null)
        {
            this._m_tPlayerIcon = tmpPlayerIconInfo.texIcon;
        }

        this._m_lPlayerUId = _playerInfo.getUid();
    }

    public string PlayerName
    {
        get
        {
            return _m_sPlayerName;
        }
    }

    public bool IsReady
    {
        get
        {
            return _m_bIsReady;
        }
    }

    public WCGGTextureIndex PlayerIcon
    {
        get
        {
            return _m_tPlayerIcon;
        }
    }

    public long PlayerUID
    {
        get
        {
            return _m_lPlayerUId;
        }
    }

    public int GroupID
    {
        get
        {
            return _m_iGroupID;
        }
    }

    public bool IsSelf
    {
        get
        {
            return _m_lPlayerUId == WCGSingleton<WCGAccountMgr>.instance.UID;
        }
    }

    /// <summary>
    /// The UI sets this to be told when this player becomes ready.
    /// </summary>
    public Action<bool> ReadyStateChg
    {
        get
        {
            return _m_aReadyStateChg;
        }
        set
        {
            this._m_aReadyStateChg = value;
        }
    }

    public void setReady()
    {
        // Readiness only moves from false to true, and the callback receives true on every call,
        // even if the player was already ready.
        this._m_bIsReady = true;
        if (_m_aReadyStateChg != null)
        {
            _m_aReadyStateChg(_m_bIsReady);
        }
    }
}

public class WCGCheckReadyMgr : WCGSingleton<WCGCheckReadyMgr>
{
    /// <summary>
    /// The camps are rebuilt on each updataPlayerInfo into the same list instance, which is cleared
    /// first, so a listener that kept the list sees the next update's contents.
    /// </summary>
    private List<WCGMatchSearchCampInfo> _m_lMatchSearchPlayerInfoList;
    private Action<List<WCGMatchSearchCampInfo>, long> _m_aAllDataUpdata;
    private Action<string> _m_aSearchingTypeChg;

    public WCGCheckReadyMgr()
    { }

    public Action<List<WCGMatchSearchCampInfo>, long> AllDataUpdata
    {
        get
        {
            return _m_aAllDataUpdata;
        }
        set
        {
            _m_aAllDataUpdata = value;
        }
    }

    public Action<string> SearchingTypeChg
    {
        get
        {
            return _m_aSearchingTypeChg;
        }
        set
        {
            _m_aSearchingTypeChg = value;
        }
    }

    public void updataPlayerInfo(long _dungeonID, List<ZALSALIO_CheckReadyPlayerInfo> _playerList, long _remainTimeMs)
    {
        // Clearing first means a missing dungeon reference leaves an empty list and makes no
        // AllDataUpdata call.
        if (_m_lMatchSearchPlayerInfoList != null)
        {
            _m_lMatchSearchPlayerInfoList.Clear();
        }
        else
        {
            this._m_lMatchSearchPlayerInfoList = new List<WCGMatchSearchCampInfo>();
        }

        var tmpDungeonRef = WCGSingleton<WCGRefCoreMgr>.instance.dungeonMap.getRef(_dungeonID);

        if (tmpDungeonRef == null)
        {
            return;
        }

        List<WCGCampObj> campList = tmpDungeonRef.camp_list;
        WCGCampObj camp;

        for (int n = 0; n < campList.Count; n++)
        {
            camp = campList[n];
            if (camp == null)
            {
                continue;
            }
            this._m_lMatchSearchPlayerInfoList.Add(new WCGMatchSearchCampInfo(camp));
        }
        WCGMatchSearchCampInfo tmpSearchPlayerInfo;
        var tmpMapRef = WCGSingleton<WCGRefCoreMgr>.instance.mapMap.getRef(tmpDungeonRef.mapId);
        // Players are matched to groups by position: entry i of the player list takes group i of
        // the map's player_group_list. Example: groups [1, 2, 3, 4], three players, camp A with
        // groups [1, 2] and camp B with [3, 4] give A players 0 and 1 and give B player 2. Group 4
        // stays empty, and a player whose group is in no camp is dropped.
        for (int i = 0; i < tmpMapRef.player_group_list.Count; i++)
        {
            int tmpGroupId = tmpMapRef.player_group_list[i];
            if (i < _playerList.Count)
            {
                tmpSearchPlayerInfo = _getRightCamp(tmpGroupId);
                if(tmpSearchPlayerInfo != null)
                    tmpSearchPlayerInfo.addPlayer( new WCGMatchSearchPlayerInfo(_playerList[i],tmpGroupId));
            }
        }

        // Runs only after all players are placed and passes the remaining time unchanged.
        if (_m_aAllDataUpdata != null)
        {
            _m_aAllDataUpdata(_m_lMatchSearchPlayerInfoList, _remainTimeMs);
        }
    }

    public void setPlayerReady(long _uid)
    {
        if (_m_lMatchSearchPlayerInfoList == null)
        {
            return;
        }
        WCGMatchSearchCampInfo tmpInfo;
        for (int i = 0; i < _m_lMatchSearchPlayerInfoList.Count; i++)
        {
            tmpInfo = _m_lMatchSearchPlayerInfoList[i];
            if (tmpInfo == null)
            {
                return;
            }

            // Stops at the first camp that holds the UID.
            if ( tmpInfo.setPlayerReady(_uid))
            {
                break;
            }
        }
    }

    public void queryCheckState()
    {
        // These three methods only send requests; this class does not wait for a reply.
        WCGGSClientListener.sendMsgByLog(WCGGSWriter_002_MatchOp.make_002_081_ReqQueryCheckReadyState());
    }

    public void querySearchState()
    {
        WCGGSClientListener.sendMsgByLog(WCGGSWriter_002_MatchOp.make_002_080_ReqSearchStateInfo());
    }

    public void reqCheckReadyComfirm()
    {
        WCGGSClientListener.sendMsgByLog(WCGGSWriter_002_MatchOp.make_002_082_ReqCheckReadyConfirm());
    }

    public void retQuertSearchState(int _searchType)
    {
        if (_m_aSearchingTypeChg != null)
        {
            // Casting to EWCGRoomType and concatenating uses the enum's ToString to build the
            // translation key: a named value appends its member name, and an undefined value
            // appends its digits.
            _m_aSearchingTypeChg(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*SearchTpye_" + (EWCGRoomType)_searchType));
        }
    }

    /// <summary>
    /// Returns the first camp whose group list contains the id, or null, in which case the player
    /// is not placed.
    /// </summary>
    private WCGMatchSearchCampInfo _getRightCamp(int _groupID)
    {
        if (_m_lMatchSearchPlayerInfoList == null)
        {
            return null;
        }
        WCGMatchSearchCampInfo tmpInfo;
        for (int i = 0; i < _m_lMatchSearchPlayerInfoList.Count; i++)
        {
            tmpInfo = _m_lMatchSearchPlayerInfoList[i];
            if (tmpInfo == null)
            {
                continue;
            }
            if (tmpInfo.checkIsSelfGroup(_groupID))
            {
                return tmpInfo;
            }
        }
        return null;
    }
}
