/*
 * Holds the countdown text of an audience wait window, with its asset path and object name.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoAudienceWaitWithCountDown : _AALBasicUIWndMono {
	public static string assetPath { get { return "gui/battle.unity3d"; } }
	public static string objName { get { return "win_battle_audience_count_down"; } }

	public Text countDown = null;
}
