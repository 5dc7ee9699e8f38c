/*
 * A container window of team skill items that adds a soul resource count text and its animator.
 */
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoTeamSkillGrid : GarvaFen._TALUGUIMonoContainerWnd<WCGGGUIMonoTeamSkillGridItem>
{

    public Text soulResCount;
    public Animator soulResAnim;
}
