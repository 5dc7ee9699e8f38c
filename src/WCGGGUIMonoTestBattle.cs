/*
 * Test battle window holding two group panels, start, pause and delete-all buttons, a delete
 * toggle, a battle log grid and info and return buttons; its static asset path is the battle path.
 * Each group panel carries an arms info grid, a select button, an actor item and a list tying
 * toggle types to toggles.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using GarvaFen;

public class WCGGGUIMonoTestBattle : _AALBasicUIWndMono
{
	public WCGGGUIMonoTestBatteGroupItem testBatteGroup1;
	public WCGGGUIMonoTestBatteGroupItem testBatteGroup2;

	public GameObject btnStartAll;
	public GameObject btnPauseAll;
	public GameObject btnDeleteAll;
	public WCGGGUIMonoCommonToggle monoTgeDel;

	public WCGGGUIMonoTestBattleTextGrid battleLogGrid;
	public GameObject btnBattleInfo;
	public GameObject btnReturn;

	static public string assetPath
	{
		get
		{
			return "gui/battle";
		}
	}
	
	static public string objName
	{
		get
		{
			return "win_test_battle";
		}
	}
}

/// <summary>
/// Pairs one EWCGTestBattleToggle value with the toggle that stands for it in a group panel.
/// </summary>
[Serializable]
public class WCGGUITestBattleToggleItem
{
    public EWCGTestBattleToggle toggleType;
    public WCGGGUIMonoCommonToggle monoTge;
}

public class WCGGGUIMonoTestBatteGroupItem : _AALBasicUIWndMono
{
    public WCGGGUIMonoTestBattleTextGrid armsInfoGrid;
    public GameObject btnSelect;
    public WCGGGUIMonoCommonActorItem actorItem;
    public List<WCGGUITestBattleToggleItem> monoTgeList;
}
