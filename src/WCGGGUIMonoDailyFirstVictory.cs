/*
 * References for the daily first victory window: icon, condition text, reward grid, close and get
 * buttons and state entries, with static assetPath and objName constants.
 */
using System.Collections.Generic;
using GarvaFen;

public class WCGGGUIMonoDailyFirstVictory : _AALBasicUIWndMono {

	public static string assetPath { get { return "gui/game_gui.unity3d"; } }
	public static string objName { get { return "win_daily_first_victory"; } } 

	public UnityEngine.UI.Image imgIcon;
	public UnityEngine.UI.Text txtCondition;
	public WCGGGUIMonoTaskRewardGrid monoGrid;

	public UnityEngine.GameObject btnClose;
	public UnityEngine.GameObject btnGet;

    public List<MonoDailyFirstVictoryStateInfo> goStateShowList;
}
