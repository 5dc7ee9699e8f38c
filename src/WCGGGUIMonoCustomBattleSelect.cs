/*
 * Selection window holding a list of dungeon item buttons and a back button, with constant static
 * strings for asset path and object name.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoCustomBattleSelect : _AALBasicUIWndMono {
    public List<WCGGGUIMonoBaseDungeonItem> matchBtnList;
    public GameObject backBtn;

    public static string assetPath {
        get {
            return "gui/game_gui";
        }
    }

    public static string objName {
        get {
            return "win_custom_battle_select";
        }
    }
}
