/*
 * Goods tooltip window reusing the WCGGGUIMonoShopGoods display with only a back button added,
 * plus fixed asset path and object name strings.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoShopGoodsInfoToolTip : _AALBasicUIWndMono
{
    public WCGGGUIMonoShopGoods goods;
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
            return "win_goods_tool_tip";
        }
    }
}
