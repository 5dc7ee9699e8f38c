/*
 * Window referencing a countdown Text and a WCGGGUIMonoDailyShopGrid, with static read-only
 * assetPath and objName strings.
 */
using GarvaFen;
using UnityEngine.UI;

public class WCGGGUIMonoDailyShopBar : _AALBasicUIWndMono
{
	public static string assetPath { get; } = "gui/game_gui";

	public static string objName { get; } = "win_shop_daily";

	public Text countdownTxt;

	public WCGGGUIMonoDailyShopGrid dailyShopGrid;
}
