/*
 * Head icon change window wrapping a WCGGGUIMonoHeadIconGrid, with static assetPath and objName
 * constants.
 */
using GarvaFen;

public class WCGGGUIMonoPlayerDetailsChangeHead : _AALBasicUIWndMono {

	public static string assetPath { get { return "gui/game_gui.unity3d"; } }
	public static string objName { get { return "win_player_change_icon"; } } 

	public WCGGGUIMonoHeadIconGrid grid;
}
