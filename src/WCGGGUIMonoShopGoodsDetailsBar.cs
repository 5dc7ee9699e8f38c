/*
 * Goods detail bar that embeds a WCGGGUIMonoShopGoods display and adds an owned-count text, buy
 * and back buttons and static asset path and object name strings.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoShopGoodsDetailsBar : _AALBasicUIWndMono
{
    public WCGGGUIMonoShopGoods goods;
    public Text haveNumTxt;
    public GameObject buyBtn;
    public GameObject backBtn;

    static public string assetPath
    {
        get
        {
            return "gui/game_gui";
        }
    }

    static public string objName
    {
        get
        {
            return "win_shop_goods_details";
        }
    }
}
