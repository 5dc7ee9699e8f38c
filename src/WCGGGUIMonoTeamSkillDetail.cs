/*
 * Inspector bindings for a team skill detail panel: close button, name, icon and description.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoTeamSkillDetail : GarvaFen._AALBasicUIWndMono
{
    public GameObject btnClose;
    public Text txtName;
    public Image icon;
    public Text txtDesc;
}
