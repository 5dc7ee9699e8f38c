/*
 * Declares three component classes that only hold inspector-assigned references for an audience
 * camp window, its two team grids and their items; nothing here runs logic, and the window exposes
 * a fixed asset path and object name as static properties.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoAudienceCampInfo : _AALBasicUIWndMono {
	public static string assetPath { get { return "gui/battle.unity3d"; } }
	public static string objName { get { return "win_audience_camp"; } }

	public WCGGGUIMonoAudienceTeamGrid monoTeamGrid_self = null;
	public WCGGGUIMonoAudienceTeamGrid monoTeamGrid_enemy = null;
	public Animation anim = null;
}

public class WCGGGUIMonoAudienceTeamGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoAudienceTeamItem> {
	public GameObject CampViewChgBtn = null;
	public List<GameObject> TeamViewSeeShowList = null;
}

public class WCGGGUIMonoAudienceTeamItem : _AALBasicUIWndMono {
	public WCGGGUIMonoOpponentResItem monoOpponentResItem = null;
	public List<GameObject> TeamViewSeeShowList = null;
}
