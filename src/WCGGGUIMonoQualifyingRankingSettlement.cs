/*
 * Ranking settlement panel: a close button plus season name and ranking Texts.
 */
using GarvaFen;

public class WCGGGUIMonoQualifyingRankingSettlement : _AALBasicUIWndMono {

	public UnityEngine.GameObject btnClose;
	public UnityEngine.UI.Text   txtSeasonName;
	public UnityEngine.UI.Text   txtRanking;

}
