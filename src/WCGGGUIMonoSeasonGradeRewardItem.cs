using UnityEngine;
using GarvaFen;

/// <summary>
/// One season rank row: grade icon and name, the season reward items and the own-grade flag.
/// </summary>
public class WCGGGUIMonoSeasonGradeRewardItem : _TALUGUIMonoGridItem
{
    public UnityEngine.UI.RawImage iconGrade;
    public UnityEngine.UI.Text txtGradeName;
    public WCGGGUIMonoTaskRewardGrid monoItemGrid;
    /// <summary>
    /// Flag for the row that matches the player's own grade.
    /// </summary>
    public GameObject goMyGradeFlag;
}
