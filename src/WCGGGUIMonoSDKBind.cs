/*
 * SDK bind window holding a bind grid and a back button, plus static read-only assetPath and
 * objName strings.
 */
using GarvaFen;
using UnityEngine;

public class WCGGGUIMonoSDKBind : _AALBasicUIWndMono
{
	public static string assetPath { get; } = "gui/game_gui";

	public static string objName { get; } = "win_sdk_bind";

	public WCGGGUIMonoSDKBindGrid bindGrid;

	public GameObject btnBack;
}
