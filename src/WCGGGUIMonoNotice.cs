/*
 * Notice window with a close button, a tab grid and an info panel, plus constant static strings
 * for asset path and object name.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoNotice : _AALBasicUIWndMono {
    public GameObject btnClose;
    public WCGGGUIMonoNoticeTabGrid monoTabGrid;
    public WCGGGUIMonoNoticeInfo monoNoticeInfo;

    public static string assetPath {
        get {
            return "gui/game_gui";
        }
    }

    public static string objName {
        get {
            return "win_notice";
        }
    }
}
