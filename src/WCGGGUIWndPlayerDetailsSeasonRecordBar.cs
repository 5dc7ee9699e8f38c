/*
 * Fills the record panel's season section from either the local player's data or another player's
 * info. _onWndInitDone wraps the prefab's season, casual and rank item monos once. showSelfRecord
 * and showOtherRecord then write the overall totals and pass each data list to its setter. Season
 * rows are filled by position, while casual and rank rows each pick their record by id or battle
 * type. The two plain classes at the end format one rank row and one casual row.
 */
using UnityEngine;
using System.Collections.Generic;
using GarvaFen;

/// <summary>
/// 战绩面板，赛季模块窗口组件
/// </summary>
public class WCGGGUIWndPlayerDetailsSeasonRecordBar : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoPlayerDetailsSeasonRecordBar> {

    /// <summary>
    /// Season rows in prefab order; row i shows the i-th season record.
    /// </summary>
    private List<WCGGGUIWndPlayerDetailsSeasonRecordItem> _m_lSeasonRecordItemList = new List<WCGGGUIWndPlayerDetailsSeasonRecordItem>();
    private List<WCGGGUIPlayerDetailsRankRecordItem> _m_lRankRecordItemList = new List<WCGGGUIPlayerDetailsRankRecordItem>();
    private List<WCGGGUIWndPlayerDetailsCasualRecordItem> _m_lCasualRecordItemList = new List<WCGGGUIWndPlayerDetailsCasualRecordItem>();

    public WCGGGUIWndPlayerDetailsSeasonRecordBar(WCGGGUIMonoPlayerDetailsSeasonRecordBar _wnd)
        : base(_wnd) {
    }

    protected override void _onReset() {
    }

    protected override void _onDiscard() {
        // Only season items are discarded. The rank and casual wrappers are plain classes with no
        // discard, so their lists are just cleared.
        for (int i = 0; i < _m_lSeasonRecordItemList.Count; i++) {
            _m_lSeasonRecordItemList[i].discard();
        }
        _m_lSeasonRecordItemList.Clear();
        _m_lRankRecordItemList.Clear();
        _m_lCasualRecordItemList.Clear();
    }

    protected override void _onHideWnd() {
    }

    protected override void _onShowWnd() {
    }

    protected override void _onWndInitDone() {
        if (wnd == null) {
            return;
        }
        WCGGGUIWndPlayerDetailsSeasonRecordItem _SeasonRecordItem = null;
        // A null or empty mono list leaves the matching wrapper list empty, so that section later
        // shows nothing.
        if (wnd.seasonItemList != null && wnd.seasonItemList.Count > 0) {
            for (int i = 0; i < wnd.seasonItemList.Count; i++) {
                _SeasonRecordItem = new WCGGGUIWndPlayerDetailsSeasonRecordItem(wnd.seasonItemList[i]);
                _m_lSeasonRecordItemList.Add(_SeasonRecordItem);
            }
        }
        WCGGGUIWndPlayerDetailsCasualRecordItem _CasualRecordItem = null;
        if (wnd.casualItemList != null && wnd.casualItemList.Count > 0) {
            for (int i = 0; i < wnd.casualItemList.Count; i++) {
                _CasualRecordItem = new WCGGGUIWndPlayerDetailsCasualRecordItem(wnd.casualItemList[i]);
                _m_lCasualRecordItemList.Add(_CasualRecordItem);
            }
        }
        WCGGGUIPlayerDetailsRankRecordItem _RankRecordItem = null;
        if (wnd.rankItemList != null && wnd.rankItemList.Count > 0) {
            for (int i = 0; i < wnd.rankItemList.Count; i++) {
                _RankRecordItem = new WCGGGUIPlayerDetailsRankRecordItem(wnd.rankItemList[i]);
                _m_lRankRecordItemList.Add(_RankRecordItem);
            }
        }
    }

    public void showSelfRecord() {
        // The four setters are independent; a null list skips only its own section.
        _setBasicInfo(WCGSingleton<WCGPlayerMgr>.instance.playerInfo);
        _setSeasonItem(WCGSingleton<WCGPlayerRecordMgr>.instance.playerSeasonRankDataList);
        _setCasualItem(WCGSingleton<WCGPlayerRecordMgr>.instance.playerCasualRecordDataList);
        _setRankItem(WCGSingleton<WCGPlayerRecordMgr>.instance.playerRankRecordDataList);
    }

    public void showOtherRecord(OtherPlayerInfo _otherInfo) {
        _setBasicInfo(_otherInfo);
        _setSeasonItem(_otherInfo.playerSeasonRankDataList);
        _setCasualItem(_otherInfo.playerCasualRecordDataList);
        _setRankItem(_otherInfo.playerRankRecordDataList);
    }

    private void _setBasicInfo(PlayerBaseInfo _baseInfo) {
        // Totals are summed as long from the player parameters. For example, 6 wins, 3 losses and
        // 1 draw give 10 games and 60.0%; with zero games the rate is 0.0%.
        long _winCount = _baseInfo[EWCGPlayerParam.TOTALVICTORY];
        long _LoseCount = _baseInfo[EWCGPlayerParam.TOTALFAIL];
        long _drawCount = _baseInfo[EWCGPlayerParam.TOTALDOGFALL];
        long _totalCount = _winCount + _LoseCount + _drawCount;
        ALUGUICommon.setLabelTxt(wnd.totalCount, _totalCount);
        float _winRate = (_totalCount > 0 ? _winCount * 1f / _totalCount : 0f) * 100;
        ALUGUICommon.setLabelTxt(wnd.winRate, _winRate.ToString("0.0") + "%");
    }

    private void _setSeasonItem(List<WCGPlayerSeasonRankData> _dataList) {
        // A null list returns early and leaves the rows as the previous call set them.
        if (_dataList == null) {
            return;
        }
        // When there are more seasons than prefab rows, no row is updated, not even those that
        // would fit. The error is logged and the previous contents stay.
        if (_dataList.Count > _m_lSeasonRecordItemList.Count) {
            Debug.LogError("错误：赛季Item预制数量不足");
            return;
        }
        // With 3 rows and 2 seasons, rows 0 and 1 are filled and shown and row 2 is hidden.
        for (int i = 0; i < _dataList.Count; i++) {
            _m_lSeasonRecordItemList[i].setSeasonItem(_dataList[i]);
            _m_lSeasonRecordItemList[i].showWnd();
        }
        for (int i = _dataList.Count; i < _m_lSeasonRecordItemList.Count; i++) {
            _m_lSeasonRecordItemList[i].hideWnd();
        }
    }

    private void _setCasualItem(List<WCGPlayerCasualRecordData> _dataList) {
        if (_dataList == null) {
            return;
        }
        // Each row takes the first record whose casualId equals its own. A row with no match gets
        // null and shows 0 games and 0.0%.
        for (int i = 0; i < _m_lCasualRecordItemList.Count; i++) {
            WCGPlayerCasualRecordData _data = null;
            for (int j = 0; j < _dataList.Count; j++) {
                if (_dataList[j].casualId == _m_lCasualRecordItemList[i].casualId) {
                    _data = _dataList[j];
                    break;
                }
            }
            _m_lCasualRecordItemList[i].setItem(_data);
        }
    }

    private void _setRankItem(List<WCGPlayerRankRecordData> _dataList) {
        if (_dataList == null) {
            return;
        }
        // Rows are matched by battleType against their rankType. Rows without a record are reset
        // to zero rather than skipped.
        for (int i = 0; i < _m_lRankRecordItemList.Count; i++) {
            WCGPlayerRankRecordData _data = null;
            for (int j = 0; j < _dataList.Count; j++) {
                if (_dataList[j].battleType == _m_lRankRecordItemList[i].rankType) {
                    _data = _dataList[j];
                    break;
                }
            }
            _m_lRankRecordItemList[i].setItem(_data);
        }
    }

}

public class WCGGGUIPlayerDetailsRankRecordItem {

    private WCGGGUIPlayerDetailsRankRecordData _m_iItemMono;

    public WCGGGUIPlayerDetailsRankRecordItem(WCGGGUIPlayerDetailsRankRecordData _monoData) {
        _m_iItemMono = _monoData;
    }

    public EBattleStastic rankType {
        // With no mono, it reports the first ladder type (1v1), so a rank row with no mono still
        // takes that entry.
        get { return _m_iItemMono == null ? EBattleStastic.LADDER_ONE2ONE_ALL : _m_iItemMono.rankType; }
    }

    /// <summary>
    /// Uses the same formula as the race record row: wins as a percentage of wins, losses and
    /// draws, with one decimal.
    /// </summary>
    public void setItem(WCGPlayerRankRecordData _data) {
        int _totalCount = 0;
        float _winRate = 0;
        if (_data != null) {
            _totalCount = _data.loseCount + _data.drawCount + _data.winCount;
            _winRate = (_totalCount > 0 ? _data.winCount * 1f / _totalCount : 0f) * 100f;
        }
        ALUGUICommon.setLabelTxt(_m_iItemMono.totalCount, _totalCount);
        ALUGUICommon.setLabelTxt(_m_iItemMono.winRate, _winRate.ToString("0.0") + "%");
    }
}

public class WCGGGUIWndPlayerDetailsCasualRecordItem {

    private WCGGGUIPlayerDetailsCasualRecordData _m_iItemMono;

    public WCGGGUIWndPlayerDetailsCasualRecordItem(WCGGGUIPlayerDetailsCasualRecordData _ItemMono) {
        _m_iItemMono = _ItemMono;
    }

    public long casualId {
        // Reads -1 when there is no mono, so such a row matches a record only if that record has
        // casualId -1.
        get { return _m_iItemMono == null ? -1 : _m_iItemMono.casualId; }
    }

    public void setItem(WCGPlayerCasualRecordData _data) {
        int _totalCount = 0;
        float _winRate = 0;
        if (_data != null) {
            _totalCount = _data.winCount + _data.loseCount + _data.drawCount;
            // The ratio stays between 0 and 1 here and is scaled by 100 only when formatted, which
            // gives the same text as the rank rows. For example, 1 win in 4 games shows 25.0%.
            _winRate = _totalCount > 0 ? (_data.winCount * 1f) / _totalCount : 0;
        }
        ALUGUICommon.setLabelTxt(_m_iItemMono.totalCount, _totalCount);
        ALUGUICommon.setLabelTxt(_m_iItemMono.winRate, (_winRate * 100).ToString("0.0") + "%");
    }
}
