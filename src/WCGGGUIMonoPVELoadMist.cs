/*
 * Holds public references for a PVE loading window: a loading tip, a progress slider, a fade time
 * value and an auto-loading logo texture.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIMonoPVELoadMist : _AALBasicUIWndMono
{
    public static string assetPath
    {
        get { return "gui/game_gui.unity3d"; }
    }

    public static string objName
    {
        get { return "win_pve_loading_mist"; }
    }

    public WCGGGUIMonoLoadingTip monoLoadingTip;
    public UnityEngine.UI.Slider processSlider;
    public float SinglePrefabfadeTime;
    public WCGAGUIMonoAutoLoadTexture autoLoadLogo;
}
