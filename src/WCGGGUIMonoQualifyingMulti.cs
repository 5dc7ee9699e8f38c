/*
 * Panel with a dungeonId, an icon, two match buttons, and goEnable and goDisable groups, each
 * paired with its own time Text.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoQualifyingMulti : _AALBasicUIWndMono
{
	public RawImage tex_icon;

	public long dungeonId;

	public GameObject btnRandomMatch;

	public GameObject btnTeamFriend;

	public GameObject goEnable;

	public Text txtEnableTime;

	public GameObject goDisable;

	public Text txtDisableTime;
}
