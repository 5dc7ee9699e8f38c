/*
 * One record row: an EBattleStastic type with total count and win rate Texts.
 */
using GarvaFen;

public class WCGGGUIMonoPlayerDetailsRaceRecordItem : _AALBasicUIWndMono {
    public EBattleStastic stasticType;
    public UnityEngine.UI.Text totalCount;
    public UnityEngine.UI.Text winRate;
}
