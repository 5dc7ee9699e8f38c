/*
 * A team window under gui/game_gui. It holds race tabs, race arms grids and carry items, two unit
 * grids, return, fight and save buttons, tip and unlock-count texts, a rule button and a race lock
 * tip.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoTeam : GarvaFen._AALBasicUIWndMono
{
    public static string assetPath
    {
        get
        {
            return "gui/game_gui";
        }
    }
    public static string objName
    {
        get
        {
            return "win_team";
        }
    }

    /// <summary>
    /// These three race lists are separate fields, and nothing here ties their lengths or order
    /// together.
    /// </summary>
    public List<WCGGGUIMonoCommonRaceTabItem> raceTabList;
    public List<WCGGGUIMonoRaceArmsGrid> raceArmsGridList;
    public List<WCGGGUIMonoCommonActorItem> raceCarryItemList;
    /// <summary>
    /// Both unit grids share one type, and only the field name separates arms from heroes.
    /// </summary>
    public WCGGGUIMonoTeamUnitGrid teamArmsGrid;
    public WCGGGUIMonoTeamUnitGrid teamHeroGrid;
    public GameObject btnReturn;
    public GameObject btnFight;
    public GameObject btnSave;
    public Text txtSelectTips;
    public Text txtUnlockCardNum;
    public WCGGGUIMonoRuleButton monoRuleButton;
    public GameObject btnLockRaceTip;
}
