/*
 * Holds public references for the stone view window: stone grid, detail panel, score slider and a
 * full tip. Static strings give its asset path and object name.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIMonoSummonStoneView : _AALBasicUIWndMono
{
    public static string assetPath
    {
        get { return "gui/game_gui.unity3d"; }
    }

    public static string objName
    {
        get { return "win_summon_stone_view"; }
    }

    public WCGGGUIMonoSummonStoneGrid summonStoneGrid;

    public WCGGGUIMonoSummonStoneDetai summonStoneDetail;

    public UnityEngine.UI.Slider sldSummonScore;

    public GameObject goFullTip;
}
