/*
 * Card skill info window whose static assetPath and objName hide the base members, with a talent
 * grid and a hero active-skill object that has an image, text and button.
 */
using UnityEngine;
using GarvaFen;
using LitJson;
using UnityEngine.UI;

public class WCGGGUIMonoCardInfoSkill : _AALBasicUIWndMono
{
    static public new string assetPath
    {
        get { return "gui/game_gui.unity3d"; }
    }

    static public new string objName
    {
        get { return "win_card_info_skill"; }
    }

    //技能对象
    public WCGGGUIMonoCardTalentGrid monoTalentGrid;

    //英雄特有技能
    public GameObject activeSkill;
    public Image imgActiveSkill;
    public Text txtActiveSkill;
    public GameObject btnActiveSkill;
}
