/*
 * Guild search window: an InputField, a search button, a guild grid and a no-result object, with
 * static assetPath and objName constants.
 */
using GarvaFen;

public class WCGGGUIMonoGuildSearch : _AALBasicUIWndMono {

	public static string assetPath { get { return "gui/game_gui.unity3d"; } }
	public static string objName { get { return "win_guild_search"; } }

	public UnityEngine.UI.InputField inputText;
	public UnityEngine.GameObject btnSearch;
	public WCGGGUIMonoGuildGrid monoGuildGrid;
	public UnityEngine.GameObject goNoGuildSearchResult;
}
