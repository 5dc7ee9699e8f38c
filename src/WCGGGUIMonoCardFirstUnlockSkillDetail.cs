/*
 * Holds the references for the skill detail popup of the card first-unlock flow: its window rect,
 * skill icon, name, description, condition text and close button, plus its asset path and object
 * name.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoCardFirstUnlockSkillDetail : GarvaFen._AALBasicUIWndMono
{
    public RectTransform rectWindow;
    public Text txtDesc;
    public Image imgSkillIcon;
    public Text txtSkillName;
    public Text txtCondition;
    public GameObject btnClose;
    public List<GameObject> whenIsAcotrShow;
    public static string assetPath
    {
        get { return "gui/game_gui.unity3d"; }
    }

    public static string objName
    {
        get { return "win_card_unlock_skill_detail"; }
    }
}
