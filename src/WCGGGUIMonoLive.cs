/*
 * Live window holding competition type tabs, a live list, the type shown by default, previous,
 * next and close buttons and a page label, plus constant static strings for asset path and object
 * name.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoLive: _AALBasicUIWndMono {
	public	List<WCGGGUIMonoCompetitionTypeTabIetm> CompetitionTypeTabList;
    public WCGGGUIMonoLiveList liveListMono ;
    public EWCGLiveCompetitionType defaulShowType;
    public GameObject previousPageBtn;
    public GameObject nextPageBtn;
    public GameObject closeBtn;
    public Text pageText;

	public static string assetPath {
		get {
			return "gui/game_gui";
		}
	}

	public static string objName {
		get {
			return "win_live";
		}
	}
}
