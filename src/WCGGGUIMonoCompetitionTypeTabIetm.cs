/*
 * Tab holding a select button, a toggle and the live competition type it stands for.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoCompetitionTypeTabIetm: _AALBasicUIWndMono {
	public GameObject btnSelect;
	public EWCGLiveCompetitionType liveCompetitionType;
	public Toggle tgeSelect;
}
