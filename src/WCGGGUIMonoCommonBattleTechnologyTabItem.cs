/*
 * Tab entry whose location, technology type and recommend_condition, which defaults to 0, are
 * serialized per instance.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoCommonBattleTechnologyTabItem : _AALBasicUIWndMono {
	public GameObject btnSelect;
	public EWCGActorLocation locationType;
	public int recommend_condition = 0;
	public EWCGTechnologyTabType technologyType;
	public Toggle tgeSelect;
}
