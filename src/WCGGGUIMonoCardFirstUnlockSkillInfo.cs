/*
 * Holds the references for the first-unlock skill panel (a talent grid and the active-skill icon,
 * text and button), plus its asset path and object name.
 */
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoCardFirstUnlockSkillInfo : GarvaFen._AALBasicUIWndMono
{
    public WCGGGUIMonoCardTalentGrid monoTalentGrid;
    public GameObject activeSkill;
    public Image imgActiveSkill;
    public Text txtActiveSkill;
    public GameObject btnActiveSkill;

    public static string assetPath
    {
        get { return "gui/game_gui.unity3d"; }
    }

    public static string objName
    {
        get { return "win_card_unlock_skill"; }
    }
}
