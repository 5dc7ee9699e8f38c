using GarvaFen;

/// <summary>
/// Shop window with a countdown text.
/// </summary>
public class WCGGGUIMonoShopBar : _AALBasicUIWndMono {

	public static string assetPath { get { return "gui/game_gui.unity3d"; } }
	public static string objName { get { return "win_shop_bar"; } } 

    public UnityEngine.UI.Text countdownTxt;
    public WCGGGUIMonoShopGrid guideShopGrid;
}
