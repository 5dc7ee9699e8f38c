/*
 * Keeps the local player's ranked, casual and season records as lists built from server messages.
 * Full-list replies rebuild a list, while single-item pushes replace the entry with the same key
 * and fire that list's update event. The req methods only send the matching request and do not
 * touch the lists. Season entries built from a full reply are sorted by id and capped at four, and
 * clear empties all three lists and drops every subscriber.
 */
using System;
using System.Collections.Generic;
using Common;
using UnityEngine;
public class WCGPlayerRecordMgr : WCGSingleton<WCGPlayerRecordMgr>
{
    /// <summary>
    /// Raised only by the single-item update methods, never by the full-list handlers.
    /// </summary>
    public Action      playerRankRecordUpdateEvent = null;
    public Action      playerCasualRecordUpdateEvent = null;
    public Action      playerSeasonRankUpdateEvent = null;

    private List<WCGPlayerRankRecordData> _m_lPlayerRankRecordDataList = new List<WCGPlayerRankRecordData>();
    private List<WCGPlayerCasualRecordData> _m_lPlayerCasualRecordDataList = new List<WCGPlayerCasualRecordData>();
    private List<WCGPlayerSeasonRankData> _m_lPlayerSeasonRankDataList = new List<WCGPlayerSeasonRankData>();

    /// <summary>
    /// The getters return the live lists, so callers see later replacements and can also modify
    /// them.
    /// </summary>
    public List<WCGPlayerRankRecordData> playerRankRecordDataList
    {
        get
        {
            return _m_lPlayerRankRecordDataList;
        }
    }

    public List<WCGPlayerCasualRecordData> playerCasualRecordDataList
    {
        get
        {
            return _m_lPlayerCasualRecordDataList;
        }
    }

    public List<WCGPlayerSeasonRankData> playerSeasonRankDataList
    {
        get
        {
            return  _m_lPlayerSeasonRankDataList;
        }
    }

    public void onReceivePlayerCasualRecordData(List<ZALSALIO_CasualStatInfo> _dataList)
    {
        // A null or empty reply leaves the previous list untouched instead of clearing it.
        if (null == _dataList || _dataList.Count <= 0)
        {
            return;
        }

        _m_lPlayerCasualRecordDataList.Clear();

        for (int i = 0; i < _dataList.Count; ++i)
        {
            _m_lPlayerCasualRecordDataList.Add(new WCGPlayerCasualRecordData(_dataList[i]));
        }
    }

    public void onReceivePlayerRankRecordData(List<ZALSALIO_BattleStatInfo> _dataList)
    {
        if (null == _dataList || _dataList.Count <= 0)
        {
            return;
        }

        _m_lPlayerRankRecordDataList.Clear();

        for (int i = 0; i < _dataList.Count; ++i)
        {
            _m_lPlayerRankRecordDataList.Add(new WCGPlayerRankRecordData(_dataList[i]));
        }
    }

    public void onReceivePlayerSeasonRankData(List<ZALSALIO_SeasonRankInfo> _dataList)
    {
        if (null == _dataList || _dataList.Count <= 0)
        {
            return;
        }

        // Cleared and then rebuilt through _addSeasonRankData, so the result is sorted by season
        // id whatever order the server sent. Duplicates are dropped with an error log, and at most
        // four entries remain.
        _m_lPlayerSeasonRankDataList.Clear();

        for (int i = 0; i < _dataList.Count; ++i)
        {
            _addSeasonRankData(new WCGPlayerSeasonRankData(_dataList[i]));
        }
    }

    /**
        收到服务器推送的某项战绩信息更新
    */
    public void     onPlayerRankRecordUpdate(ZALSALIO_BattleStatInfo _battleInfo)
    {
        // An existing record of the same type is removed and the new one appended, so an updated
        // type moves to the end of the list; an unseen type just grows it.
        int recordIdx = _getRankRecordDataIdx((EBattleStastic)_battleInfo.getStatType());
        if (0 <= recordIdx)
        {
            _m_lPlayerRankRecordDataList.RemoveAt(recordIdx);
        }

        _m_lPlayerRankRecordDataList.Add(new WCGPlayerRankRecordData(_battleInfo));

        if (null != playerRankRecordUpdateEvent)
        {
            playerRankRecordUpdateEvent();
        }
    }

    /**
        收到服务器推送的赛季积分更新
    */
    public void onPlaySeasonRankUpdate(ZALSALIO_SeasonRankInfo _rankInfo)
    {
        int idx = _getSeasonRankDataIdx(_rankInfo.getSeaonId());
        if (0 <= idx)
        {
            _m_lPlayerSeasonRankDataList.RemoveAt(idx);
        }

        // Here the new season entry is appended at the end rather than inserted by id, and no cap
        // is applied.
        _m_lPlayerSeasonRankDataList.Add(new WCGPlayerSeasonRankData(_rankInfo));

        if (null != playerSeasonRankUpdateEvent)
        {
            playerSeasonRankUpdateEvent();
        }
    }

    /**
        收到服务器推送的休闲战绩更新
    */
    public void onPlayerCasualRecordUpdate(ZALSALIO_CasualStatInfo _data)
    {
        int idx = _getCasualRecordDataIdx(_data.getCasualId());
        if (0 <= idx)
        {
            _m_lPlayerCasualRecordDataList.RemoveAt(idx);
        }

        _m_lPlayerCasualRecordDataList.Add(new WCGPlayerCasualRecordData(_data));

        if (null != playerCasualRecordUpdateEvent)
        {
            playerCasualRecordUpdateEvent();
        }
    }

    public void reqPlayerSeasonRankData()
    {
        // Only sends the request; nothing here changes the list.
        WCGGSClientListener.sendMsgByLog(WCGGSWriter_003_PlayerOp.make_028_ReqSeasonRankList());
    }

    public void reqPlayerRecordData()
    {
        WCGGSClientListener.sendMsgByLog(WCGGSWriter_003_PlayerOp.make_027_ReqBattleStatList());
    }

    public void reqCasualRecordData()
    {
        WCGGSClientListener.sendMsgByLog(WCGGSWriter_017_CasualOp.make_017_007_ReqCasualStatList());
    }

    /// <summary>
    /// Returns the first non-null record whose type matches, or null when that type has no record
    /// yet.
    /// </summary>
    public WCGPlayerRankRecordData getPlayerRankRecordData(EBattleStastic _rankType)
    {
        WCGPlayerRankRecordData recordData = null ;
        for (int i = 0; i < _m_lPlayerRankRecordDataList.Count; ++i)
        {
            recordData = _m_lPlayerRankRecordDataList[i];

            if (null == recordData)
            {
                continue;
            }

            if (recordData.battleType == _rankType)
            {
                return recordData;
            }
        }

        return null;
    }

    private void    _addSeasonRankData(WCGPlayerSeasonRankData _rankData)
    {
        if (null == _rankData)
        {
            return;
        }

        // Trace: with ids [3,5,7], adding 6 stops at index 2 and gives [3,5,6,7]. Adding 8 then
        // appends, giving [3,5,6,7,8].
        int idx = _m_lPlayerSeasonRankDataList.Count;
        // Kept ascending, as OtherPlayerInfo keeps it: if no existing id is larger, idx stays at
        // the end and the entry is appended.
        for (int i = 0; i < _m_lPlayerSeasonRankDataList.Count; ++i)
        {   //  降序添加
            if (_rankData.seasonId < _m_lPlayerSeasonRankDataList[i].seasonId)
            {
                idx = i;
                break;
            }
            else if (_rankData.seasonId == _m_lPlayerSeasonRankDataList[i].seasonId)
            {
                // A season id already in the list is logged and ignored, so the first copy is
                // kept.
                Debug.LogError("错误：服务端下发了重复的赛季ID");
                return;
            }
        }
        _m_lPlayerSeasonRankDataList.Insert(idx, _rankData);

        const int showSeasonCount = 4;  //  只显示最近4次赛季
        // Removing from index 0 drops the smallest ids, so the four largest stay; in the trace
        // above, 3 is removed, leaving [5,6,7,8].
        while (_m_lPlayerSeasonRankDataList.Count > showSeasonCount)
        {
            _m_lPlayerSeasonRankDataList.RemoveAt(0);
        }
    }

    /// <summary>
    /// These linear searches return the index of the first match or -1, which callers test with 0
    /// &lt;= idx.
    /// </summary>
    private int _getSeasonRankDataIdx(int _seasonId)
    {
        for (int i = 0; i < _m_lPlayerSeasonRankDataList.Count; ++i)
        {
            if(_m_lPlayerSeasonRankDataList[i].seasonId == _seasonId)
            {
                return i;
            }
        }
        return -1;
    }

    private int _getRankRecordDataIdx(EBattleStastic _type)
    {
        for (int i = 0; i < _m_lPlayerRankRecordDataList.Count; ++i)
        {
            if(_m_lPlayerRankRecordDataList[i].battleType == _type)
            {
                return i;
            }
        }
        return -1;
    }

    private int _getCasualRecordDataIdx(long casualId)
    {
        for (int i = 0; i < _m_lPlayerCasualRecordDataList.Count; ++i)
        {
            if (_m_lPlayerCasualRecordDataList[i].casualId == casualId)
            {
                return i;
            }
        }
        return -1;
    }

    public void clear()
    {
        _m_lPlayerRankRecordDataList.Clear();
        _m_lPlayerSeasonRankDataList.Clear();
        _m_lPlayerCasualRecordDataList.Clear();
        // Subscribers are dropped too, so views must register their handlers again after clear.
        this.playerRankRecordUpdateEvent = null;
        this.playerSeasonRankUpdateEvent = null;
        this.playerCasualRecordUpdateEvent = null;
    }
}
