/*
 * Formats one race statistic row. raceType exposes the prefab's statistic type so the bar can
 * fetch the matching record, and setItem writes the game count and win rate to its labels.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIWndPlayerDetailsRaceRecordItem : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoPlayerDetailsRaceRecordItem> {

    public WCGGGUIWndPlayerDetailsRaceRecordItem(WCGGGUIMonoPlayerDetailsRaceRecordItem _wnd) : base(_wnd) {
    }

    public EBattleStastic raceType {
        get { return wnd.stasticType; }
    }

    protected override void _onDiscard() {
    }

    protected override void _onHideWnd() {
    }

    protected override void _onReset() {
    }

    protected override void _onShowWnd() {
    }

    protected override void _onWndInitDone() {
    }

    public void setItem(WCGPlayerRankRecordData _data) {
        int _totalCount = 0;
        float _winRate = 0;
        if (_data != null) {
            _totalCount = _data.loseCount + _data.drawCount + _data.winCount;
            // The win rate is a percentage with one decimal. For example, 3 wins, 1 loss and 0
            // draws give 4 games and 75.0%; null data or zero games give 0 and 0.0%.
            _winRate = (_totalCount > 0 ? _data.winCount * 1f / _totalCount : 0f) * 100f;
        }
        ALUGUICommon.setLabelTxt(wnd.totalCount, _totalCount);
        ALUGUICommon.setLabelTxt(wnd.winRate, _winRate.ToString("0.0") + "%");
    }
}
