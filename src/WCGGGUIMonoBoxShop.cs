/*
 * Holds references for a box shop window: box entries, a default-selected box type, resource
 * displays, back button, animator, a timing float, a reward panel, and asset path and object name.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class WCGGGUIMonoBoxShop : GarvaFen._AALBasicUIWndMono
{
	public List<WCGGGUIMonoBoxItem> monoBoxItemList;

	public EWCGBoxType defaultSelectBox;

	public List<WCGGGUIMonoResData> resourcesList;

	public GameObject backBtn;

	public Animator boxAnim;

	public float bombTime;

	public WCGGGUIMonoGetBoxReward monoGetBoxReward;

	public static string assetPath { get{ return "gui/game_gui.unity3d"; } }

	public static string objName { get{ return "win_box_shop"; } }
}
