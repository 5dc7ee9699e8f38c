/*
 * Declares the activity window's references and its tab table, where each WCGGGUIActivityTabData
 * row links an activity id, asset path info, a toggle and a window type.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

[Serializable]
public class WCGGGUIActivityTabData {
	public long activityId;
	public WCGCommonAssetPathInfo assetPathInfo;
	public WCGGGUIMonoCommonToggle monoTab;
	public EWCGGGUIActivityWndType type;

	/// <summary>
	/// True when the id is 0 or either reference is missing; type is not checked, so any enum value
	/// passes.
	/// </summary>
	public bool isConfigError() {
		return 
			this.activityId == 0 || 
			this.assetPathInfo == null ||
			this.monoTab == null
		;
	}
}

public class WCGGGUIMonoActivityWnd : _AALBasicUIWndMono {
	public static string assetPath { get { return "gui/game_gui.unity3d"; } }
	public static string objName { get { return "win_activity"; } }

	[SerializeField]
	public GameObject btnClose = null;

	[SerializeField]
	public GameObject btnQuit = null;

	[SerializeField]
	public List<WCGGGUIMonoActivityItemWnd> activityItemList = null;

	public List<WCGGGUIActivityTabData> monoTabDataList = null;
	
	[SerializeField]
	public Transform activityWndParentPos = null;
}
