/*
 * Grid item describing a task: icon, name, description and reward grid.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIMonoTaskInfo : _TALUGUIMonoGridItem
{
    public UnityEngine.UI.Image icon;

    public UnityEngine.UI.Text txtTaskName;

    public UnityEngine.UI.Text txtTaskDesc;

    public WCGGGUIMonoTaskRewardGrid monoRewardItemGrid;
}
