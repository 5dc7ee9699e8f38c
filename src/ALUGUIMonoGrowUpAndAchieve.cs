/*
 * Reference holders for a window whose tab bar switches between growth and achievement content;
 * each tab records its EWCGAchievementTopBarType, a button and a toggle, and the window keeps one
 * red tip per section.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoAchievementTopTabItem : _AALBasicUIWndMono {
	public GameObject btnSelect = null;
	public EWCGAchievementTopBarType topBarType;
	public Toggle tgeSelect = null;
}

public class WCGGGUIMonoGrowUpAndAchieve : _AALBasicUIWndMono {
	public static string assetPath { get { return "gui/game_gui.unity3d"; } }
	public static string objName { get { return "win_grow_up_and_achieve"; } }

	public GameObject btnReturn = null;
	public List<WCGGGUIMonoAchievementTopTabItem> topTabMonoList = null;
	public WCGGGUIMonoCommonRedTip monoGrowUpRedTip = null;
	public WCGGGUIMonoCommonRedTip monoAchieveRedTip = null;
}
