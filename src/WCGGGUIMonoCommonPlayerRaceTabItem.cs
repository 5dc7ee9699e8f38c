/*
 * Tab item that pairs a raceId with a btnSelect button and a Toggle.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoCommonPlayerRaceTabItem : _AALBasicUIWndMono
{
	public GameObject btnSelect;

	public long raceId;

	public Toggle tgeSelect;
}
