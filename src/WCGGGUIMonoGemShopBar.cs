/*
 * Window holding a gem shop grid plus static read-only assetPath and objName strings.
 */
using GarvaFen;

public class WCGGGUIMonoGemShopBar : _AALBasicUIWndMono
{
	public static string assetPath { get; } = "gui/game_gui";

	public static string objName { get; } = "win_shop_gem";

	public WCGGGUIMonoGemShopGrid gemShopGrid;
}
