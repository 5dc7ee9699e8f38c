/*
 * Reference holders for a growth progress window: node grid, level reward text and grid with fetch
 * and fetched markers, task grid and a mask button, plus asset path and object name.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoGrowUpProgress : _AALBasicUIWndMono {
	public static string assetPath { get { return "gui/game_gui.unity3d"; } }
	public static string objName { get { return "win_grow_up"; } }

	public WCGGGUIMonoGrowUpProgressNodeGrid monoNodeGrid = null;
	public Text txtLevelReward = null;
	public WCGGGUIMonoTaskRewardGrid monoLevelRewardGrid = null;
	public GameObject goLevelRewardFetch = null;
	public GameObject goLevelRewardFetched = null;
	public WCGGGUIMonoGrowUpProgressTaskGrid monoTaskGrid = null;

	public GameObject btnMask = null;
}
