/*
 * Inspector layout for the dungeon detail window. Two serializable pairs bind an enum value to a
 * toggle tab or to a GameObject, so those lists can be filled in the inspector. The static
 * assetPath and objName return fixed strings that name the bundle and the object.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;

[System.Serializable]
public class WCGGGUITeamSkillClassTabMono
{
    public EWCGTeamSkillClass type;
    public WCGGGUIMonoCommonToggle monoTab;
}

[System.Serializable]
public class WCGGGUIDungeonDetailDescCfg
{
    public EWCGDungeonDetailDesc type;
    public GameObject go;
}

public class WCGGGUIMonoDungeonDetail : GarvaFen._AALBasicUIWndMono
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
            return "win_dungeon_detail";
        }
    }

    public GameObject btnClose;
    public Text txtName;
    public RawImage texIcon;
    public Text txtSize;
    public Text txtType;
    public Text txtHowToPlay;

    public WCGGGUIMonoCommonClickButtonGrid monoCreepsPointGrid;
    /// <summary>
    /// There is one entry per team skill class. Code that reads the list must find the entry it
    /// needs by its type field.
    /// </summary>
    public List<WCGGGUITeamSkillClassTabMono> monoTeamSkillClassTabList;
    public WCGGGUIMonoCommonClickButtonGrid monoTeamSkillIconGrid;
    public WCGGGUIMonoDungeonCreepsDetail monoCreepsPointDetail;
    public WCGGGUIMonoTeamSkillDetail monoTeamSkillDetail;
    /// <summary>
    /// Each entry pairs an EWCGDungeonDetailDesc value with the GameObject used for it.
    /// </summary>
    public List<WCGGGUIDungeonDetailDescCfg> descGoList;
}
