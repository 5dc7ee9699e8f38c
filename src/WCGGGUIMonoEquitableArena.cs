/*
 * Inspector layout for the equitable arena window: return button, resource displays, rule button
 * and sub-views for the grid, detail and fight confirmation. assetPath and objName return fixed
 * strings.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class WCGGGUIMonoEquitableArena : GarvaFen._AALBasicUIWndMono
{
    public static string assetPath
    {
        get
        {
            return "gui/game_gui.unity3d";
        }
    }

    public static string objName
    {
        get
        {
            return "win_equitable_arena";
        }
    }

	public GameObject returnBtn;

	public List<WCGGGUIMonoResData> monoResList;
	public WCGGGUIMonoRuleButton monoRuleButton;
	public WCGGGUIMonoEquitableArenaGrid equitableArenaGridMono;
	public WCGGGUIMonoEquitableArenaDetail equitableArenaDetailMono;
	public WCGGGUIMonoEquitableArenaConfirmFight equitableArenaConfirmFightMono;
}
