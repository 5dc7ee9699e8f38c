/*
 * Rule window with a close button and title and content texts; assetPath and objName are static
 * read-only strings.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoRule : _AALBasicUIWndMono
{
	public static string assetPath { get; } = "gui/game_gui";

	public static string objName { get; } = "win_rule";

	public GameObject btnClose;

	public Text txtTitle;

	public Text txtContent;
}
