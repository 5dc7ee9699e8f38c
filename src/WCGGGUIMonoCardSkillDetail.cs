/*
 * Card skill detail window with a rect, description, icon, name, condition and close button;
 * whenIsCardShow and whenIsHeroShow hold the objects for card versus hero display, and assetPath
 * and objName hide the base members.
 */
using GarvaFen;
using LitJson;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoCardSkillDetail : _AALBasicUIWndMono
{
    static public new string assetPath
    {
        get { return "gui/game_gui.unity3d"; }
    }

    static public new string objName
    {
        get { return "win_cardskill_detail"; }
    }

    public RectTransform rectWindow;
    public Text txtDesc;
    public Image imgSkillIcon;
    public Text txtSkillName;
    public Text txtCondition;
    public GameObject btnClose;

    public List<GameObject> whenIsCardShow;
    public List<GameObject> whenIsHeroShow;

}
