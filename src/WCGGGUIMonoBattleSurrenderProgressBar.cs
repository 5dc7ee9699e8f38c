/*
 * A surrender progress window with a fixed asset path and object name, holding one surrender grid
 * of the same type the tip bar uses.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIMonoBattleSurrenderProgressBar : _AALBasicUIWndMono
{
    public static string assetPath
    {
        get
        {
            return "gui/battle";
        }
    }
    public static string objName
    {
        get
        {
            return "win_battle_surrender_progress_bar";
        }
    }

    public WCGGGUIMonoBattleSurrenderGrid progressGrid;
}
