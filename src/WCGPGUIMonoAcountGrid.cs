/*
 * Account grid window whose static assetPath is gui/plat_gui rather than gui/game_gui.
 */
using GarvaFen;

public class WCGPGUIMonoAcountGrid : _TALUGUIMonoGridWnd<WCGPGUIMonoAcountGridItem>
{
	public static string assetPath { get; } = "gui/plat_gui";

	public static string objName { get; } = "account_grid";
}
