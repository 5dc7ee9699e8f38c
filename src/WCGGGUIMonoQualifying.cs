/*
 * Qualifying window referencing resource displays, per-dungeon fight entries, a multi-fight panel,
 * a timer Text with its RectTransform, a ranking button, lock widgets and a gradePos Transform,
 * with static assetPath and objName strings.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoQualifying : _AALBasicUIWndMono
{
	public static string assetPath { get; } = "gui/game_gui";

	public static string objName { get; } = "win_qualifying";

	public List<WCGGGUIMonoResData> monoResList;

	public GameObject btnReturn;

	public List<WCGGGUIMonoQualifyingDungeon> btnFightList;

	public WCGGGUIMonoQualifyingMulti monoMultiFight;

	public Text txtTime;

	public RectTransform rectTime;

	public GameObject btnRanking;

	public List<WCGGGUIMonoCommonLock> monoLockList;

	public Transform gradePos;
}
