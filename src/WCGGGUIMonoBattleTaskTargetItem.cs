/*
 * Task target grid item with a select button, target and progress texts, and an animation.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoBattleTaskTargetItem : _TALUGUIMonoGridItem
{
    public GameObject selectBtn;
    public Text TargetText;
    public Text progressText;
    public Animation anim;
}
