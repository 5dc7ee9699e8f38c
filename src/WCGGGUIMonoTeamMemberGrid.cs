using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

/// <summary>
/// 队友表格窗口
/// </summary>
public class WCGGGUIMonoTeamMemberGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoTeamMemberGridItem>
{

}
