/*
 * Summon shop window holding one summon shop grid, with static assetPath and objName constants.
 */
using GarvaFen;

public class WCGGGUIMonoSummonShopBar : _AALBasicUIWndMono {

	public static string assetPath { get { return "gui/game_gui.unity3d"; } }
	public static string objName { get { return "win_shop_summon"; } } 

	public WCGGGUIMonoSummonShopGrid boxShopGrid;
}
