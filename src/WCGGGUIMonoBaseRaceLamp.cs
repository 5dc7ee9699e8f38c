/*
 * Holds public references for a text window: a Text and two integer settings. It also carries
 * static asset-path and object-name strings for a battle variant and a normal variant.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIMonoBaseRaceLamp : _AALBasicUIWndMono
{
    public static string battleAssetPath
    {
        get { return "gui/battle.unity3d"; }
    }

    public static string battleObjName
    {
        get { return "battle_hose_race_lamp"; }
    }

    public static string assetPath
    {
        get { return "gui/game_gui.unity3d"; }
    }

    public static string objName
    {
        get { return "horse_race_lamp"; }
    }

    public UnityEngine.UI.Text text;

    public int perSecondPix;

    public int maskWidth;
}
