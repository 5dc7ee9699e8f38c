/*
 * Window holding two team grids, with constant static strings for asset path and object name.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoCustomBattlePKBar : _AALBasicUIWndMono {
    public WCGGGUIMonoCustomBattleTeamGrid team1;
    public WCGGGUIMonoCustomBattleTeamGrid team2;

    public static string assetPath {
        get {
            return "gui/game_gui";
        }
    }

    public static string objName {
        get {
            return "win_custom_battle_pk_bar";
        }
    }
}
