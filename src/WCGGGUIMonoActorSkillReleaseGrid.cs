/*
 * Holds a drag button, an icon and grayable graphics for skill release, plus a scale range. Static
 * properties give its bundle path and object name.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using GarvaFen;

/// <summary>
/// BattleActorSelect.prefab里的子项
/// </summary>

public class WCGGGUIMonoActorSkillReleaseGrid : _AALBasicUIWndMono
{
    public GameObject btnDrag;
    public Image icon;
    public List<MaskableGraphic> grayImgList;

    public float maxScale;
    public float minScale;

    public static string assetPath
    {
        get
        {
            return @"gui/battle";
        }
    }

    public static string objName
    {
        get { return "actor_skill_release_grid"; }
    }
}
