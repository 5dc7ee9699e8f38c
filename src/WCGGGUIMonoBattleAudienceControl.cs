/*
 * Holds the return button of an audience control window, with its asset path and object name.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoBattleAudienceControl : _AALBasicUIWndMono {
	public static string assetPath { get { return "gui/battle.unity3d"; } }
	public static string objName { get { return "win_battle_audience_control"; } }

	public GameObject btnReturn = null;
}
