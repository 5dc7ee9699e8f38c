/*
 * Mail window holding quick access, quick delete and close buttons, the mail grid and separate
 * detail panels for reward and normal mail, plus constant static strings for asset path and object
 * name.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoEmail : _AALBasicUIWndMono {
    public GameObject quickAccessBtn;
    public GameObject quickDeleteBtn;
    public GameObject closeBtn;

    public WCGGGUIMonoEmailGrid emailGridMono;
    public WCGGGUIMonoRewardEmailDetail rewardEmailDetailMono;
    public WCGGGUIMonoNormalEmailDetail normalEmailDetailMono;
    public static string assetPath {
        get {
            return "gui/game_gui";
        }
    }

    public static string objName {
        get {
            return "win_email";
        }
    }
}
