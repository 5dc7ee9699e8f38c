/*
 * Random card selection window whose static assetPath and objName hide the base members, with a
 * card grid, a hide root and a list of race IDs.
 */
using System.Collections.Generic;
using UnityEngine;
using GarvaFen;
using LitJson;

public class WCGGGUIMonoRandomCardsSelect : _AALBasicUIWndMono
{
    static public new string assetPath
    {
        get { return "gui/game_gui.unity3d"; }
    }
    
    static public new string objName
    {
        get { return "win_random_card_select"; }
    }

    public WCGGGUIMonoRandomCardsGrid selectCards;
    public GameObject goHideRoot;
    public List<int> raceIdList;
}
