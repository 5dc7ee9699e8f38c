/*
 * Purchase confirmation window holding a shop goods view plus back, close and confirm buttons,
 * with static assetPath and objName constants.
 */
using GarvaFen;

public class WCGGGUIMonoShopGoodsConfirmBuyBar : _AALBasicUIWndMono {

	public static string assetPath { get { return "gui/game_gui.unity3d"; } }
	public static string objName { get { return "win_shop_goods_buy_confirm"; } } 

    public WCGGGUIMonoShopGoods monoShopGoods;

    public UnityEngine.GameObject backBtn;
    public UnityEngine.GameObject closeBtn;
    public UnityEngine.GameObject btnConfirmBuy;
}
