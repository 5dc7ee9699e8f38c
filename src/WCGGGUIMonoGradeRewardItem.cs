/*
 * Grid item for one grade row: icon, name, description, a reward sub-grid and a flag marking the
 * player's own grade.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIMonoGradeRewardItem : _TALUGUIMonoGridItem
{
    public UnityEngine.UI.RawImage iconGrade;
    public UnityEngine.UI.Text txtGradeName;
    public UnityEngine.UI.Text txtGradeDesc;
    public WCGGGUIMonoTaskRewardGrid monoItemGrid;
    public GameObject goMyGradeFlag;
}
