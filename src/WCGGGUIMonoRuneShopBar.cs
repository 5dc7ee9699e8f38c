/*
 * Window holding a rune shop grid plus static read-only assetPath and objName strings.
 */
using GarvaFen;

public class WCGGGUIMonoRuneShopBar : _AALBasicUIWndMono
{
	public static string assetPath { get; } = "gui/game_gui";

	public static string objName { get; } = "win_shop_rune";

	public WCGGGUIMonoRuneShopGrid runeShopGrid;
}
