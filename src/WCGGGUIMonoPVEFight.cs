/*
 * Chapter window holding return, next and previous chapter buttons, level items, a rule button, a
 * level detail panel, a background texture and a chapter name, plus constant static asset strings.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoPVEFight : _AALBasicUIWndMono {
	public GameObject returnBtn;
	public GameObject nextChaperBtn;
	public GameObject lastChaperBtn;

	public List<WCGGGUIMonoPVEFightLevelItem> pveLevelItemList;
	public WCGGGUIMonoRuleButton monoRuleButton;
	public WCGGGUIMonoPVEFightLevelDetail levelDetailMono;

	public RawImage bgTexture;
	public Text PVEChaperNameText;
	public static string assetPath {
		get {
			return "gui/game_gui";
		}
	}

	public static string objName {
		get {
			return "win_pve_fight";
		}
	}
}
