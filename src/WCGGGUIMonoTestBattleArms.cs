/*
 * Test battle arms window with race tabs and an actor grid; the grid is a generic grid of common
 * actor items that carries its own asset path and object name.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoTestBattleArms : _AALBasicUIWndMono
{
    public List<WCGGGUIMonoCommonRaceTabItem> raceTabList;
    public WCGGGUIMonoTestBattleArmsGrid armsGrid;

    static public string assetPath
    {
        get
        {
            return "gui/battle";
        }
    }

    static public string objName
    {
        get
        {
            return "win_test_battle_arms";
        }
    }
}

/// <summary>
/// Unlike the other grids here, this one has its own static asset strings, naming a separate grid
/// object.
/// </summary>
public class WCGGGUIMonoTestBattleArmsGrid : _TALUGUIMonoGridWnd<WCGGGUIMonoCommonActorItem>
{
    static public string assetPath
    {
        get
        {
            return "gui/battle";
        }
    }

    static public string objName
    {
        get
        {
            return "test_battle_arms_grid";
        }
    }
}
