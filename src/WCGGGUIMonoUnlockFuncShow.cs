/*
 * Holds public references for an unlock announcement window: item grid, close button, animation,
 * level text and timings. Static strings give its asset path and object name.
 */
using UnityEngine;
using System.Collections.Generic;
using GarvaFen;

public class WCGGGUIMonoUnlockFuncShow : _AALBasicUIWndMono
{
    public static string assetPath
    {
        get { return "gui/game_gui.unity3d"; }
    }

    public static string objName
    {
        get { return "win_unlock_func"; }
    }

    public WCGGGUIMonoUnlockFuncShowGrid monoUnlockFuncGrid;
    public GameObject btnClose;

    public Animation anim;
    /// <summary>
    /// Parallel lists of animation names and show durations.
    /// </summary>
    public List<string> unlockAnimationShow;

    public List<float> unlockShowTime;

    public UnityEngine.UI.Text levelText;
    public float levelUpShowTime;
}
