/*
 * Declares a team member entry with team name, name and icon, and a switch window holding three
 * buttons, panels for switching, success and failure, and two member entries.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoCommonTeamMemberItem : _AALBasicUIWndMono {
    public Text txtTeamName;
    public Text txtName;
    public RawImage icon;
}

public class WCGGGUIMonoCustomBattleSwitchPos : _AALBasicUIWndMono {
    public GameObject btnCancel;
    public GameObject btnAgree;
    public GameObject btnRefuse;

    public GameObject goSwitching;
    public GameObject goSuccess;
    public GameObject goFailure;

    public WCGGGUIMonoCommonTeamMemberItem memberA;
    public WCGGGUIMonoCommonTeamMemberItem memberB;

    /// <summary>
    /// Defaults to 2, in a unit not set here; a value saved in the inspector overrides this
    /// default.
    /// </summary>
    public int closeEndViewTimeOut = 2;

    public static string assetPath {
        get {
            return "gui/game_gui";
        }
    }

    public static string objName {
        get {
            return "win_custom_battle_switch";
        }
    }
}
