/*
 * Qualifying settlement window that gathers five sub-panels: ranking settlement and reward, grade
 * settlement and reward, and new-season grade reset, plus static assetPath and objName constants.
 */
using GarvaFen;

public class WCGGGUIMonoQualifyingSettlement : _AALBasicUIWndMono {

	public static string assetPath { get { return "gui/game_gui.unity3d"; } }
	public static string objName { get { return "win_qualifying_settlement"; } } 

	public WCGGGUIMonoQualifyingRankingSettlement monoRankingSettlement;
	public WCGGGUIMonoQualifyingRankingReward monoRankingReward;	
	public WCGGGUIMonoQualifyingGradeSettlement monoGradeSettlement;
	public WCGGGUIMonoQualifyingGradeReward monoGradeReward;
	public WCGGGUIMonoNewSeaonGradeReset monoSeasonReset;
}
