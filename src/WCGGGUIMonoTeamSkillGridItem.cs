/*
 * One team skill entry with drag trigger rates, an animator, a skill button, an icon, cooldown and
 * progress, cost and name texts with their rects, and lists of rects to show and hide. It derives
 * from _AALBasicUIWndMono rather than a grid item type.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class WCGGGUIMonoTeamSkillGridItem : GarvaFen._AALBasicUIWndMono
{
    /// <summary>
    /// As on the battle grid item, both rates start at 0.1 from their initializers.
    /// </summary>
    public float dragTriggerWidthRate = 0.1f;
    public float dragTriggerHeightRate = 0.1f;
    public Animator animator;
    public GameObject btnSkill;
    public Image skill_icon;
    public Text skill_cd;
    public Image skill_progress;
    public Text extraCostText;
    public Text txtName;
    public RectTransform rectName;
    public RectTransform rectCost;
    public List<RectTransform> random_skill_show_list;
    public List<RectTransform> random_skill_hide_list;
}
