/*
 * Window holding one lineup info grid, with constant static strings naming its asset path and
 * object.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoCommonLineupInfoBar : _AALBasicUIWndMono {
    public WCGGGUIMonoCommonLineupInfoGrid lineupInfoGrid;

    public static string assetPath {
        get {
            return "gui/game_gui";
        }
    }

    public static string objName {
        get {
            return "win_lineup_info";
        }
    }
}
