/*
 * Guild join window: a guild grid, left and right buttons with a page Text, a not-recommended tip
 * object, and static assetPath and objName constants.
 */
using GarvaFen;

public class WCGGGUIMonoGuildJoin : _AALBasicUIWndMono {

	public static string assetPath { get { return "gui/game_gui.unity3d"; } }
	public static string objName { get { return "win_guild_join"; } } 

	public WCGGGUIMonoGuildGrid monoGuildGrid;

	public UnityEngine.GameObject btnLeft;
	public UnityEngine.GameObject btnRight;
	public UnityEngine.UI.Text txtPage;
	public UnityEngine.GameObject goNotRecommendGuildTip;

}
