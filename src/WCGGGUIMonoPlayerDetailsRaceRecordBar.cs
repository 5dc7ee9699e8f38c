/*
 * Race record window listing WCGGGUIMonoPlayerDetailsRaceRecordItem entries, with static assetPath
 * and objName constants.
 */
using System.Collections.Generic;
using GarvaFen;

public class WCGGGUIMonoPlayerDetailsRaceRecordBar : _AALBasicUIWndMono {

	public static string assetPath { get { return "gui/game_gui.unity3d"; } }
	public static string objName { get { return "win_player_info_raca_win_rate"; } } 

    public List<WCGGGUIMonoPlayerDetailsRaceRecordItem> raceItemList;
}
