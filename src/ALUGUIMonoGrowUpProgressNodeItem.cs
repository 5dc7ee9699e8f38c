/*
 * Drives a progress node item by toggling objects per state: the two serializable pair types map
 * an EGrowUpLevelState or EGrowUpTaskState to a GameObject, and ChgLevelState and ChgTaskState
 * show the objects whose state matches and hide the rest.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

[Serializable]
public class WCGGGUIGrowUpTaskStateToGoPair {
	public EGrowUpTaskState state;
	public GameObject goShow;
}

[Serializable]
public class WCGGGUIGrowUpLevelStateToGoPair {
	public EGrowUpLevelState state;
	public GameObject goShow;
}

public class WCGGGUIMonoGrowUpProgressNodeItem : _TALUGUIMonoGridItem {
	public List<WCGGGUIGrowUpLevelStateToGoPair> pairLevelStateToGoList = null;
	public List<WCGGGUIGrowUpTaskStateToGoPair> pairTaskStateToGoList = null;

	public GameObject goTaskStateContainer = null;
	public GameObject btnShowGoToPanel = null;
	public Text txtLevel = null;
	public GameObject goNextNodLine = null;

	// 辅助脚本
	public WCGGGUIMonoGrowUpProgressNodeGoToPanel monoGoToPanel = null;

	/// <summary>
	/// Every non-null pair is visited, so several objects mapped to the same state all appear, and
	/// a state with no pair hides everything; a null list leaves all objects untouched.
	/// </summary>
	public void ChgLevelState(EGrowUpLevelState _state) {
		if (null == pairLevelStateToGoList) {
			return;
		}

		for (int i = 0; i < pairLevelStateToGoList.Count; i++) {
			if (pairLevelStateToGoList[i] != null) {
				ALUGUICommon.setGameObjEnable(pairLevelStateToGoList[i].goShow,
					pairLevelStateToGoList[i].state == _state);
			}
		}
	}

	/// <summary>
	/// Same rule as ChgLevelState, applied to the task pair list.
	/// </summary>
	public void ChgTaskState(EGrowUpTaskState _state) {
		if (null == pairTaskStateToGoList) {
			return;
		}

		for (int i = 0; i < pairTaskStateToGoList.Count; i++) {
			if (pairTaskStateToGoList[i] != null) {
				ALUGUICommon.setGameObjEnable(pairTaskStateToGoList[i].goShow,
					pairTaskStateToGoList[i].state == _state);
			}
		}
	}
}
