/*
 * Race setting grid item holding a click button and a RawImage.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoRaceSettingItem : _TALUGUIMonoGridItem
{
	public GameObject btnClick;

	public RawImage imgArms;
}
