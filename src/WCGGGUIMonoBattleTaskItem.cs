/*
 * Task grid item with title, context and progress texts, an animation and its target grid.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoBattleTaskItem : _TALUGUIMonoGridItem
{
    public Text mission_title;
    public Text mission_context;
    public Text mission_process;
    public Animation anim;

    public WCGGGUIMonoBattleTaskTargetGrid battle_task_target_grid;
}
