/*
 * Holds two lists of face items split into own and enemy camp, plus constant static strings for
 * this window's asset path and object name.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoBattleFace : _AALBasicUIWndMono {
	public	List<WCGGGUIMonoBattleFaceItem> monoSelfCampFaceList;
	public	List<WCGGGUIMonoBattleFaceItem> monoEnemyCampFaceList;
	public static string assetPath {
		get {
			return "gui/battle";
		}
	}

	public static string objName {
		get {
			return "win_battle_face";
		}
	}
}
