/*
 * Reference holders for an arena fight window: a return button, a list of dungeon match buttons, a
 * multi-match component and a custom battle button.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoArenaFight : _AALBasicUIWndMono {
	public static string assetPath { get { return "gui/game_gui.unity3d"; } }
	public static string objName { get { return "win_arenafight"; } }

	public GameObject btnReturn = null;
	public List<WCGGGUIMonoMatchDungeon> btnFightList = null;
	public WCGGGUIMonoMatchMulti monoMultiFight = null;

	public GameObject customBattleBtn = null;
}
