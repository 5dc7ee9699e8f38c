/// <summary>
/// Shop window with its asset path, object name and a grid of box goods.
/// </summary>
public class WCGGGUIMonoBoxShopBar : GarvaFen._AALBasicUIWndMono
{
	public static string assetPath { get{ return "gui/game_gui.unity3d"; } }
	public static string objName { get{ return "win_shop_box"; } }
	public WCGGGUIMonoBoxShopGrid boxShopGrid;
}
