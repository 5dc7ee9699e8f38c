/*
 * A hero skill window under the battle path with a fixed asset path and object name, holding rects
 * for the window, the skill range and the skill tracking.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoHeroSkill : _AALBasicUIWndMono
{
    public static  string assetPath
    {
        get
        {
            return "gui/battle";
        }
    }
    public static  string objName
    {
        get
        {
            return "win_hero_skill";
        }
    }

    public RectTransform wndRect;
    public RectTransform skillRange;
    public RectTransform skillTracking;
}
