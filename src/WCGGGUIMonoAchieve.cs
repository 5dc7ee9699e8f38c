/*
 * Reference holders for an achievement window: a list of left tabs, a content grid, and per-item
 * widgets for name, description, rewards, progress slider and text, finished-not-fetched and
 * fetched markers with finish time, and points.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoAchieve : _AALBasicUIWndMono {
	public static string assetPath { get { return "gui/game_gui.unity3d"; } }
	public static string objName { get { return "win_achieve"; } }

	public List<WCGGGUIMonoAchievementLeftTabItem> monoLeftTabList = null;
	public WCGGGUIMonoAchievementContentGrid monoItemGrid = null;
}

/// <summary>
/// Uses _TALUGUIMonoGridWnd as its base rather than the _TALUGUIMonoContainerWnd used by the left
/// tab grid.
/// </summary>
public class WCGGGUIMonoAchievementContentGrid : _TALUGUIMonoGridWnd<
	WCGGGUIMonoAchievementContentItem> {
}

public class WCGGGUIMonoAchievementContentItem : _TALUGUIMonoGridItem {
	public Text txtName = null;
	public Text txtDesc = null;
	public WCGGGUIMonoTaskRewardGrid monoItemGrid = null;

	public GameObject goNoFinish = null;
	public Slider imgProcess = null;
	public Text txtProcess = null;

	public GameObject goFinishedNotFetch = null;

	public GameObject goFetched = null;
	public Text txtFinishTime = null;

	public Text txtPoint = null;
}
