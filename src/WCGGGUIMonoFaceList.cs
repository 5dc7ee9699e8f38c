/*
 * Face list window holding a select button grid and a toggle for disabling receive, plus constant
 * static asset strings.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoFaceList : _AALBasicUIWndMono {
    public WCGGGUIMonoCommonSelectButtonGrid monoFaceGrid;
    public WCGGGUIMonoCommonToggle monoDisableReceive;
    public static string assetPath {
        get {
			return "gui/battle";
		}
	}

	public static string objName {
		get {
			return "win_face_list";
		}
    }
}
