/*
 * Hero building replace window whose static assetPath and objName hide the base members, with a
 * race-arms replace grid, a close button and arrow objects that mark replacement targets.
 */
using System.Collections.Generic;  
using UnityEngine;
using UnityEngine.UI;
using LitJson;
using GarvaFen;
public class WCGGGUIMonoHeroBuildingReplace : _AALBasicUIWndMono
{
    static public new string assetPath
    {
        get { return "gui/battle.unity3d"; }
    }
    static public new string objName
    {
        get { return "win_hero_replace"; }
    }

    public WCGGGUIMonoRaceArmsReplaceGrid monoRaceArmsGrid;

    public GameObject btnClose;

	//目标要替换的时候，你得箭头moveObj
	public List<GameObject> goArrowList;
}
