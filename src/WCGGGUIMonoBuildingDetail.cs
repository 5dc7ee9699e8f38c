/*
 * A building detail window whose asset path is gui/game_gui rather than the battle path. It holds
 * HP and armor resource items, a list of build costs, a description, and close and view-armor
 * buttons.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoBuildingDetail : GarvaFen._AALBasicUIWndMono
{

    public static string assetPath
    {
        get
        {
            return "gui/game_gui";
        }
    }
    public static string objName
    {
        get
        {
            return "win_building_detail";
        }
    }

    public WCGGGUIMonoCommonBattleResItem monoHp;
    public List<WCGGGUIMonoCommonBattleResItem> monoBuildCostList;
    public WCGGGUIMonoCommonBattleResItem monoArmor;
    public Text txtDesc;
    public GameObject btnClose;
    public GameObject btnViewArmor;
}
