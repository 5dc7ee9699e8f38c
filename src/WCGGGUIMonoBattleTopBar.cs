using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoBattleTopBar : _AALBasicUIWndMono
{
    /// <summary>
    /// Three colors for ping quality; chgColorList graphics take the color of the current level.
    /// </summary>
    public Color hightPing;
    public Color midPing;
    public Color lowPing;

    public GameObject pingDotBtn;
    /// <summary>
    /// Opens and closes the communication window (quick messages and faces).
    /// </summary>
    public GameObject communicationBtn;
    /// <summary>
    /// Opens the overview of every player of both camps.
    /// </summary>
    public GameObject playerDetailBtn;

    public List<Graphic> chgColorList;

    public Text remainingTime;
    public WCGGGUIMonoTopBarCampObjDate selfPlayerDate;
    public WCGGGUIMonoTopBarCampObjDate enemyPlayerDate;

    public WCGGGUIMonoBattleFpsAndPing _m_wBattleFpsAndPingSubWnd;

    /// <summary>
    /// Trigger times are tuning values read elsewhere.
    /// </summary>
    public float scoreTriggerTime;
    public float baseTriggerTime;

    public static string assetPath
    {
        get
        {
            return @"gui/battle";
        }
    }

    /// <summary>
    /// Loaded from gui/battle.
    /// </summary>
    public static string objName
    {
        get { return "win_battle_topbar"; }
    }
}
