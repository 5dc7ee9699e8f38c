/*
 * Supplies the widgets of a continuous kill bar and its grid items, plus threshold tables that map
 * a kill count to an animation step key. Each of the three getStepKey methods scans its own
 * inspector-set list of WCGMonoContinueKillStepShowInfo, skips null entries and picks the entry
 * with the smallest _killNum that is still greater than or equal to the input. They differ only
 * when nothing qualifies: the bar and the show item fall back to the last list entry, while the
 * grid item returns null.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMomoBattleContinueKillGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoBattleContinueKillGridItemWnd> {
}

public class WCGGGUIMonoBattleContinueKillBar : _AALBasicUIWndMono {
	public static string assetPath { get { return "gui/battle.unity3d"; } }
	public static string objName { get { return "win_battle_continue_kill_bar"; } }

	public WCGGGUIMomoBattleContinueKillGrid continueKillGrid = null;
	public WCGGGUIMonoBattleContinueShowBaseItem continueKillShowItem = null;
	public WCGGGUIMonoBattleContinueShowBaseItem continueDieShowItem = null;
	public Animation evaluteAnim = null;
	public Text killNum = null;
	public Text beKillNum = null;
	public List<WCGMonoContinueKillStepShowInfo> continueKillStepShowInfoList = null;

	/// <summary>
	/// Example with thresholds 1, 3 and 5: an input of 2 selects the 3 entry, an input of 5 selects
	/// the 5 entry, and an input of 6 matches nothing and takes the fallback below.
	/// </summary>
	public string getStepKey(float _scale) {
		if (null == continueKillStepShowInfoList) {
			return null;
		}

		WCGMonoContinueKillStepShowInfo _info = null;
		WCGMonoContinueKillStepShowInfo _targetInfo = null;
		int i = 0;
		for (; i < continueKillStepShowInfoList.Count; ++i) {
			_info = continueKillStepShowInfoList[i];
			if (null == _info) {
				continue;
			}

			// The strict less-than test below keeps the earliest entry when two thresholds are
			// equal.
			if (_info._killNum >= _scale) {
				if (null == _targetInfo) {
					_targetInfo = _info;
				} else {
					// 选择最小的info
					if (_info._killNum < _targetInfo._killNum) {
						_targetInfo = _info;
					}
				}
			}
		}

		// After the loop i equals Count, so the fallback reads the last element, which is the
		// largest threshold only if the list is sorted ascending.
		return null == _targetInfo ? 
			continueKillStepShowInfoList[0 < i ? i - 1 : 0]._stepKey :
			_targetInfo._stepKey
		;
	}
}

/// <summary>
/// One serializable threshold row, so lists of it can be edited in the inspector.
/// </summary>
[Serializable]
public class WCGMonoContinueKillStepShowInfo : object {
	public long _killNum;   // (大于等于)
	public string _stepKey; // 动画的key
}

public class WCGGGUIMonoBattleContinueKillGridItemWnd : _TALUGUIMonoGridItem {
	public Text actorKillNumText = null;
	public long fadeOutAnimShowCountDownTime;
	public Animation anim = null;
	public List<GameObject> selfShowList = null;
	public RawImage imgIcon = null;
	public Text txtName = null;
	public List<WCGMonoContinueKillStepShowInfo> continueKillStepShowInfoList = null;

	public string getStepKey(long _killNum) {
		if (null == continueKillStepShowInfoList) {
			return null;
		}

		WCGMonoContinueKillStepShowInfo _info = null;
		WCGMonoContinueKillStepShowInfo _targetInfo = null;
		for (int i = 0; i < continueKillStepShowInfoList.Count; ++i) {
			_info = continueKillStepShowInfoList[i];
			if (null == _info) {
				continue;
			}

			if (_info._killNum >= _killNum) {
				if (null == _targetInfo) {
					_targetInfo = _info;
				} else {
					// 选择最小的info
					if (_info._killNum < _targetInfo._killNum) {
						_targetInfo = _info;
					}
				}
			}
		}

		// Unlike the other two versions, no match yields null, so callers must handle a missing
		// key.
		return null == _targetInfo ? null : _targetInfo._stepKey;
	}
}

public class WCGGGUIMonoBattleContinueShowBaseItem : _AALBasicUIWndMono {
	public Text actorKillNumText = null;
	public Animation anim = null;
	public List<WCGMonoContinueKillStepShowInfo> continueKillStepShowInfoList = null;

	public string getStepKey(long _killNum) {
		if (null == continueKillStepShowInfoList) {
			return null;
		}

		WCGMonoContinueKillStepShowInfo _info = null;
		WCGMonoContinueKillStepShowInfo _targetInfo = null;
		int i = 0;
		for (; i < continueKillStepShowInfoList.Count; ++i) {
			_info = continueKillStepShowInfoList[i];
			if (null == _info) {
				continue;
			}

			if (_info._killNum >= _killNum) {
				if (null == _targetInfo) {
					_targetInfo = _info;
				} else {
					// 选择最小的info
					if (_info._killNum < _targetInfo._killNum) {
						_targetInfo = _info;
					}
				}
			}
		}

		// Same fallback to the last list entry as the bar's version.
		return null == _targetInfo ?
			continueKillStepShowInfoList[0 < i ? i - 1 : 0]._stepKey :
			_targetInfo._stepKey
		;
	}
}
