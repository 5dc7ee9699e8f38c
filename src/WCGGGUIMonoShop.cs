using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoShop : _AALBasicUIWndMono
{
    /// <summary>
    /// One tab per shop type and one entry per shown resource, in the order set in the Inspector.
    /// </summary>
    public List<WCGGGUIMonoShopTypeTab> shopTypeTabList;
    public List<WCGGGUIMonoResData> resourcesList;
    public GameObject backBtn;
    /// <summary>
    /// The tabs with their shop types and the unlock entries, as the guide shop window reads them.
    /// </summary>
    public List<WCGGGUIShopTabMono> shopTabList;
    public List<WCGGGUIMonoBaseUnlockFuncItem> unlockItemList;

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
            return "win_shop";
        }
    }
}
