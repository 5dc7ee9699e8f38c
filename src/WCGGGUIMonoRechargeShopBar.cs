/*
 * Recharge shop window holding a countdown Text and a goods grid, with static assetPath and
 * objName constants.
 */
using GarvaFen;

public class WCGGGUIMonoRechargeShopBar : _AALBasicUIWndMono {

    public UnityEngine.UI.Text countdownTxt;

	public static string assetPath { get { return "gui/game_gui.unity3d"; } }
	public static string objName { get { return "win_shop_recharge"; } } 

	public WCGGGUIMonoRechargeShopGoodsGrid monoShopGoodsGrid;
}
