/*
 * Upgrade detail view for one card, with the item, a property grid, and close, confirm and quit
 * buttons. It is a grid item but still names its own prefab statically.
 */
using UnityEngine;
using GarvaFen;

/// <summary>
/// 可升级卡牌的卡牌信息详情
/// </summary>
public class WCGGGUIMonoCanUpCardItemDetail : _TALUGUIMonoGridItem
{
    public GameObject canUpCardItem;
    public WCGGGUIMonoCanUpCardItem monoUpCard;
    public WCGGGUIMonoCardPropertyGrid monoPropertyGrid;
    public GameObject btnClose;
    public GameObject btnComfirm;

    public GameObject btnQuit;


    public static string assetPath
    {
        get
        {
            return @"gui/game_gui";
        }
    }

    public static string objName
    {
        get { return "win_can_up_card_detail"; }
    }
}
