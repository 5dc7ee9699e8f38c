/*
 * Custom-room audience area: a container of audience items, plus the audience count text and a
 * close button.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 自定义房间观察区
/// </summary>
public class WCGGGUIMonoCustomBattleAudienceGrid : GarvaFen._TALUGUIMonoContainerWnd<WCGGGUIMonoCustomBattleAudienceItem>
{
    /// <summary>
    /// 观众数量
    /// </summary>
    public Text audiencePlayerNumText;
    public GameObject closeBtn;
}
