/*
 * Container of task items plus the duration of the discard animation.
 */
using GarvaFen;
using UnityEngine;

public class WCGGGUIMonoBattleTaskPanl : _TALUGUIMonoContainerWnd<WCGGGUIMonoBattleTaskItem>
{
    //任务丢弃时，动画播放的时间
    public float TaskItemDiscardTime;
}
