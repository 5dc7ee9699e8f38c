using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 通用按钮样式Grid
/// </summary>
public class WCGGGUIMonoCommonClickButtonGrid : GarvaFen._TALUGUIMonoContainerWnd<WCGGGUIMonoCommonClickButton>
{

}
