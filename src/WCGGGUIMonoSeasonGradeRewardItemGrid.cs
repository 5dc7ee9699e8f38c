using UnityEngine;
using GarvaFen;

/// <summary>
/// Container of season rank rows; adds nothing beyond the base.
/// </summary>
public class WCGGGUIMonoSeasonGradeRewardItemGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoSeasonGradeRewardItem>
{
}
